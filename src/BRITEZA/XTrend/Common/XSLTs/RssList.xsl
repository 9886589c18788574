<?xml version="1.0" encoding="utf-8"?>
<!-- A feed's items as a list: the title links to the item, then its category and date. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/">
    <html>
      <head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"/></head>
      <body style="font-size:12px">
        <table width="100%" cellspacing="0" cellpadding="2">
          <xsl:for-each select="rss/channel/item">
            <tr>
              <td><a href="{link}" target="_blank"><xsl:value-of select="title"/></a></td>
              <td width="80"><xsl:value-of select="category"/></td>
              <td width="80"><xsl:value-of select="substring(pubDate, 1, 10)"/></td>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>

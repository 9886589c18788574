/*
 * Root object for XML serialization that holds the list of OEM entries found in the document.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

[Serializable, GeneratedCode("xsd", "2.0.50727.42"), DesignerCategory("code"), DebuggerStepThrough, XmlRoot(Namespace="", IsNullable=false), XmlType(AnonymousType=true)]
public class NewDataSet
{
    private OEM[] itemsField;

    /// <summary>
    /// Maps each OEM child element of the root straight into the array, with no wrapping element
    /// around the list.
    /// </summary>
    [XmlElement("OEM")]
    public OEM[] Items
    {
        get
        {
            return this.itemsField;
        }
        set
        {
            this.itemsField = value;
        }
    }
}

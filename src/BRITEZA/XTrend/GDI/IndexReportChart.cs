/*
 * Hosts IndexReport in a JStyleChart whose height follows the report's drawn height. It turns
 * docking modes that let the parent set the height into Top.
 */
using System.Drawing; 
using System.Windows.Forms; 

namespace BRITEZA.XTrend.GDI 
{ 
 public class IndexReportChart : JStyleChart<IndexReport> 
 { 
  /// <summary> 
  /// 重写OnDraw, 设置本控件的尺寸 
  /// </summary> 
  /// <param name="bounds"></param> 
  /// <param name="g"></param> 
  protected override void OnDraw(RectangleF bounds, Graphics g) 
  { 
   base.OnDraw(bounds, g); 
   // Runs after the base draw so Diagram.Height holds this paint's value, and the float is
   // truncated to an int.
   Height = (int)Diagram.Height; 
  } 

  public override DockStyle Dock { 
   get 
   { 
    return base.Dock; 
   } 
   set 
   { 
    // Fill, Left and Right docking would size the control vertically and override the height set
    // in OnDraw, so they are turned into Top.
    switch (value) 
    { 
     case DockStyle.Fill: 
     case DockStyle.Left: 
     case DockStyle.Right: 
      base.Dock = DockStyle.Top; 
      break; 
     default: 
      base.Dock = value; 
      break; 
    } 
   } 
  } 
 } 
} 

/*
 * Hosts FinanceReport in the generic JStyleChart container with no added behavior.
 */
namespace BRITEZA.XTrend.GDI 
{ 
 public class FinanceReportChart : JStyleChart<FinanceReport> 
 { 
 } 
} 

namespace ElectordAnalies
{
    public partial class CGenerateReport
    {
        // 报表工作簿: kept open across START/MID/END, closed by CloseReport
        private ReportOperate.util.ExcelExportEdit cExcelExport;
    }
}

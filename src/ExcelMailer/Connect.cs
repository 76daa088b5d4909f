using Extensibility;
using Microsoft.Office.Core;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ExcelMailer
{
    [Guid("9f85a75d-38b6-499a-a06a-7b0b791019c9")]
    [ProgId("ExcelMailer.Connect")]
    public partial class Connect : IDTExtensibility2, IRibbonExtensibility
    {
        public object applicationObject;

        [AccessedThroughProperty("ExcelApp")]
        private Microsoft.Office.Interop.Excel.Application _ExcelApp;

        public object addInInstance;

        public bool isNotEdit;

        public static IRibbonUI myRibbon;

        [DllImport("USER32.DLL", CharSet=CharSet.Ansi, EntryPoint="SetForegroundWindow", ExactSpelling=true, SetLastError=true)]
        public static extern long SetForegroundWindow(long hwnd);

        public void OnBeginShutdown(ref Array custom)
        {
        }

        public void OnAddInsUpdate(ref Array custom)
        {
        }

        public void OnStartupComplete(ref Array custom)
        {
            BaseCode.ExcelMailerApp.CommandBars[41].Controls[4].Enabled = true;
            if (Operators.CompareString(BaseCode.GetRegValue("SenderName"), "", false) == 0)
            {
                BaseCode.SetRegValue("SenderName", Conversions.ToString(1));
            }
        }

        public void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom)
        {
        }

        public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            applicationObject = application;
            addInInstance = addInInst;
            BaseCode.ExcelMailerApp = (Microsoft.Office.Interop.Excel.Application)application;
            ExcelApp = (Microsoft.Office.Interop.Excel.Application)application;
            System.Windows.Forms.Application.EnableVisualStyles();
        }

        public void Ribbon_Load(IRibbonUI ribbon)
        {
            myRibbon = ribbon;
            myRibbon.Invalidate();
            BaseCode.ExcelMailerApp.CommandBars[41].Controls[4].Enabled = true;
        }

        // RibbonX UI callback — loads the Ribbon XML from resources
        public string GetCustomUI(string RibbonID)
        {
            return My.Resources.Resources.EmailRibbon;
        }

        public Connect()
        {
            isNotEdit = true;
        }

        public virtual Microsoft.Office.Interop.Excel.Application ExcelApp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _ExcelApp; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Microsoft.Office.Interop.Excel.AppEvents_SheetActivateEventHandler sheetActivateHandler = ExcelApp_SheetActivate;
                Microsoft.Office.Interop.Excel.AppEvents_SheetBeforeDoubleClickEventHandler sheetBeforeDoubleClickHandler = ExcelApp_SheetBeforeDoubleClick;
                Microsoft.Office.Interop.Excel.AppEvents_SheetChangeEventHandler sheetChangeHandler = ExcelApp_SheetChange;
                Microsoft.Office.Interop.Excel.AppEvents_WorkbookBeforeCloseEventHandler workbookBeforeCloseHandler = ExcelApp_WorkbookBeforeClose;
                Microsoft.Office.Interop.Excel.AppEvents_WorkbookBeforeSaveEventHandler workbookBeforeSaveHandler = ExcelApp_WorkbookBeforeSave;
                Microsoft.Office.Interop.Excel.AppEvents_WorkbookOpenEventHandler workbookOpenHandler = ExcelApp_WorkbookOpen;
                if (_ExcelApp != null)
                {
                    _ExcelApp.SheetActivate -= sheetActivateHandler;
                    _ExcelApp.SheetBeforeDoubleClick -= sheetBeforeDoubleClickHandler;
                    _ExcelApp.SheetChange -= sheetChangeHandler;
                    _ExcelApp.WorkbookBeforeClose -= workbookBeforeCloseHandler;
                    _ExcelApp.WorkbookBeforeSave -= workbookBeforeSaveHandler;
                    _ExcelApp.WorkbookOpen -= workbookOpenHandler;
                }
                _ExcelApp = value;
                if (_ExcelApp != null)
                {
                    _ExcelApp.SheetActivate += sheetActivateHandler;
                    _ExcelApp.SheetBeforeDoubleClick += sheetBeforeDoubleClickHandler;
                    _ExcelApp.SheetChange += sheetChangeHandler;
                    _ExcelApp.WorkbookBeforeClose += workbookBeforeCloseHandler;
                    _ExcelApp.WorkbookBeforeSave += workbookBeforeSaveHandler;
                    _ExcelApp.WorkbookOpen += workbookOpenHandler;
                }
            }
        }
    }
}

using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Extensibility;
using ExcelMailer.My.Resources;
using Microsoft.Office.Core;
using Microsoft.VisualBasic.CompilerServices;

namespace ExcelMailer
{
	public partial class Connect : IDTExtensibility2, IRibbonExtensibility
	{
		public object GetImages(IRibbonControl Contrl)
		{
			string id = Contrl.Id;
			if (Operators.CompareString(id, "Button29", false) == 0)
			{
				return Resources.ForeBlack;
			}
			if (Operators.CompareString(id, "Button30", false) == 0)
			{
				return Resources.ForeRed;
			}
			if (Operators.CompareString(id, "Button31", false) == 0)
			{
				return Resources.ForeGreen;
			}
			if (Operators.CompareString(id, "Button32", false) == 0)
			{
				return Resources.ForeBlue;
			}
			if (Operators.CompareString(id, "Button33", false) == 0)
			{
				return Resources.ForePurple;
			}
			if (Operators.CompareString(id, "Button34", false) == 0)
			{
				return Resources.ForeOrange;
			}
			if (Operators.CompareString(id, "Button35", false) == 0)
			{
				return Resources.ForeWhite;
			}
			if (Operators.CompareString(id, "Button43", false) == 0)
			{
				return Resources.ForeBlack;
			}
			if (Operators.CompareString(id, "Button37", false) == 0)
			{
				return Resources.ForeRed;
			}
			if (Operators.CompareString(id, "Button38", false) == 0)
			{
				return Resources.ForeGreen;
			}
			if (Operators.CompareString(id, "Button39", false) == 0)
			{
				return Resources.ForeBlue;
			}
			if (Operators.CompareString(id, "Button40", false) == 0)
			{
				return Resources.ForePurple;
			}
			if (Operators.CompareString(id, "Button41", false) == 0)
			{
				return Resources.ForeOrange;
			}
			if (Operators.CompareString(id, "Button42", false) == 0)
			{
				return Resources.ForeWhite;
			}
			if (Operators.CompareString(id, "MhButton1", false) == 0)
			{
				return Resources.ForeRed;
			}
			if (Operators.CompareString(id, "MhButton2", false) == 0)
			{
				return Resources.ForeBlue;
			}
			if (Operators.CompareString(id, "MhButton3", false) == 0)
			{
				return Resources.ForeGreen;
			}
			if (Operators.CompareString(id, "MhButton4", false) == 0)
			{
				return Resources.ForeRed;
			}
			if (Operators.CompareString(id, "MhButton5", false) == 0)
			{
				return Resources.ForeBlue;
			}
			if (Operators.CompareString(id, "MhButton6", false) == 0)
			{
				return Resources.ForeGreen;
			}
			if (Operators.CompareString(id, "MhButton7", false) == 0)
			{
				return Resources.ForeRed;
			}
			if (Operators.CompareString(id, "MhButton8", false) == 0)
			{
				return Resources.ForeBlue;
			}
			if (Operators.CompareString(id, "MhButton9", false) == 0)
			{
				return Resources.ForeGreen;
			}
			if (Operators.CompareString(id, "MhButton10", false) == 0)
			{
				return Resources.ForeRed;
			}
			if (Operators.CompareString(id, "MhButton11", false) == 0)
			{
				return Resources.ForeBlue;
			}
			if (Operators.CompareString(id, "MhButton12", false) == 0)
			{
				return Resources.ForeGreen;
			}
			if (Operators.CompareString(id, "MhButton35", false) == 0)
			{
				return Resources.BackRed;
			}
			if (Operators.CompareString(id, "MhButton36", false) == 0)
			{
				return Resources.BackGreen;
			}
			if (Operators.CompareString(id, "MhButton37", false) == 0)
			{
				return Resources.BackBlue;
			}
			if (Operators.CompareString(id, "MhButton38", false) == 0)
			{
				return Resources.BackPurple;
			}
			if (Operators.CompareString(id, "MhButton39", false) == 0)
			{
				return Resources.BackOrange;
			}
			if (Operators.CompareString(id, "MhButton40", false) == 0)
			{
				return Resources.BackWhite;
			}
			if (Operators.CompareString(id, "MhButton41", false) == 0)
			{
				return Resources.BackBlack;
			}
			if (Operators.CompareString(id, "MhButton44", false) == 0)
			{
				return Resources.ForeRed;
			}
			if (Operators.CompareString(id, "MhButton45", false) == 0)
			{
				return Resources.ForeGreen;
			}
			if (Operators.CompareString(id, "MhButton46", false) == 0)
			{
				return Resources.ForeBlue;
			}
			if (Operators.CompareString(id, "MhButton47", false) == 0)
			{
				return Resources.ForePurple;
			}
			if (Operators.CompareString(id, "MhButton48", false) == 0)
			{
				return Resources.ForeOrange;
			}
			if (Operators.CompareString(id, "MhButton49", false) == 0)
			{
				return Resources.ForeWhite;
			}
			if (Operators.CompareString(id, "MhButton50", false) == 0)
			{
				return Resources.ForeBlack;
			}
			if (Operators.CompareString(id, "MhButton52", false) == 0)
			{
				return Resources.ForeRed;
			}
			if (Operators.CompareString(id, "MhButton53", false) == 0)
			{
				return Resources.ForeGreen;
			}
			if (Operators.CompareString(id, "MhButton54", false) == 0)
			{
				return Resources.ForeBlue;
			}
			if (Operators.CompareString(id, "MhButton55", false) == 0)
			{
				return Resources.ForePurple;
			}
			if (Operators.CompareString(id, "MhButton56", false) == 0)
			{
				return Resources.ForeOrange;
			}
			if (Operators.CompareString(id, "MhButton57", false) == 0)
			{
				return Resources.ForeWhite;
			}
			if (Operators.CompareString(id, "MhButton58", false) == 0)
			{
				return Resources.ForeBlack;
			}
			if (Operators.CompareString(id, "MhButton20", false) == 0)
			{
				return Resources.LengTai;
			}
			if (Operators.CompareString(id, "MhButton21", false) == 0)
			{
				return Resources.Ziliaoka;
			}
			if (Operators.CompareString(id, "MhButton22", false) == 0)
			{
				return Resources.Duowendang;
			}
			if (Operators.CompareString(id, "MhButton23", false) == 0)
			{
				return Resources.ZhongZhi;
			}
			if (Operators.CompareString(id, "MhButton24", false) == 0)
			{
				return Resources.WuBianXing;
			}
			if (Operators.CompareString(id, "MhButton25", false) == 0)
			{
				return Resources.LiuBianXing;
			}
			if (Operators.CompareString(id, "MhButton26", false) == 0)
			{
				return Resources.BaBianXing;
			}
			if (Operators.CompareString(id, "MhButton27", false) == 0)
			{
				return Resources.DaoTiXing;
			}
			if (Operators.CompareString(id, "MhButton28", false) == 0)
			{
				return Resources.ShuJuanXing;
			}
			if (Operators.CompareString(id, "MhButton29", false) == 0)
			{
				return Resources.HengJuanXing;
			}
			if (Operators.CompareString(id, "MhButton30", false) == 0)
			{
				return Resources.BoXing;
			}
			if (Operators.CompareString(id, "MhButton31", false) == 0)
			{
				return Resources.ShuangBoXing;
			}
			if (Operators.CompareString(id, "MhButton32", false) == 0)
			{
				return Resources.YuamZhu;
			}
			if (Operators.CompareString(id, "MhButton33", false) == 0)
			{
				return Resources.ShiZi;
			}
			if (Operators.CompareString(id, "MhButton34", false) == 0)
			{
				return Resources.QueJiao;
			}
			if (Operators.CompareString(id, "McButton1", false) == 0)
			{
				return Resources.Huise;
			}
			if (Operators.CompareString(id, "McButton2", false) == 0)
			{
				return Resources.Huise;
			}
			return null;
		}
		public bool GetTsetVisible(IRibbonControl Contrl)
		{
			return Operators.CompareString(Contrl.Id, "Button3", false) != 0 || Conversions.ToDouble(BaseCode.GetRegValue("SenderName")) != 2.0;
		}
		public bool EnabledButtons(IRibbonControl Contrl)
		{
			string id = Contrl.Id;
			return Operators.CompareString(id, "Button1", false) == 0 || Operators.CompareString(id, "Button2", false) == 0 || Operators.CompareString(id, "Button3", false) == 0 || Operators.CompareString(id, "Button4", false) == 0 || Operators.CompareString(id, "Button5", false) == 0 || Operators.CompareString(id, "Button6", false) == 0 || Operators.CompareString(id, "Button7", false) == 0 || Operators.CompareString(id, "Button8", false) == 0 || Operators.CompareString(id, "SplitButton1btn", false) == 0 || Operators.CompareString(id, "Button9", false) == 0 || Operators.CompareString(id, "Button10", false) == 0 || Operators.CompareString(id, "SplitButton2btn", false) == 0 || Operators.CompareString(id, "Button11", false) == 0 || Operators.CompareString(id, "Button12", false) == 0 || Operators.CompareString(id, "Button13", false) == 0 || Operators.CompareString(id, "Button14", false) == 0 || Operators.CompareString(id, "Button15", false) == 0 || Operators.CompareString(id, "Button16", false) == 0 || Operators.CompareString(id, "Button17", false) == 0 || Operators.CompareString(id, "Button18", false) == 0 || Operators.CompareString(id, "Button19", false) == 0 || Operators.CompareString(id, "Button20", false) == 0 || Operators.CompareString(id, "Button21", false) == 0 || Operators.CompareString(id, "Button22", false) == 0 || Operators.CompareString(id, "Button23", false) == 0 || Operators.CompareString(id, "Button24", false) == 0 || Operators.CompareString(id, "Button25", false) == 0 || Operators.CompareString(id, "Button26", false) == 0 || Operators.CompareString(id, "Button27", false) == 0 || Operators.CompareString(id, "Button28", false) == 0 || Operators.CompareString(id, "Button29", false) == 0 || Operators.CompareString(id, "Button30", false) == 0 || Operators.CompareString(id, "Button31", false) == 0 || Operators.CompareString(id, "Button32", false) == 0 || Operators.CompareString(id, "Button33", false) == 0 || Operators.CompareString(id, "Button34", false) == 0 || Operators.CompareString(id, "Button35", false) == 0 || true;
		}
		private void ExcelApp_SheetActivate(object Sh)
		{
			myRibbon.Invalidate();
		}
	}
}

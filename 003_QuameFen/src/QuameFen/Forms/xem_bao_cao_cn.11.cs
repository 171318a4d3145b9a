/*
 * Holds the values a caller sets on this fnhap-based form before showing it: captions for five
 * labels, two date strings, a check value, a report name and eighteen boolean visibility flags.
 * Each value sits in a private field behind a plain get/set property, and the setters only store
 * the value without touching any control. The form also declares its grid, data source, buttons,
 * masked date boxes, checkboxes and lookup inputs. The constructor builds those controls and then
 * changes the casing setting of ma_kh.
 */
using System.ComponentModel;
using System.Data.OracleClient;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;
namespace QuameFen.Forms
{
	public partial class xem_bao_cao_cn : fnhap
	{
		/// <summary>
		/// m_lbl1 through m_lbl5 back lable1 through lable5. They have no initializer, so each
		/// reads as null until a caller assigns it.
		/// </summary>
		private string m_lbl1;

		private string m_lbl2;

		private string m_lbl3;

		private string m_lbl4;

		private string m_lbl5;

		/// <summary>
		/// m_ngay_d and m_ngay_c hold the start and end dates as raw strings. Nothing here parses
		/// or checks them, so any text, including null or an empty string, is accepted.
		/// </summary>
		private string m_ngay_d;

		private string m_ngay_c;

		private string m_chk1;

		/// <summary>
		/// Backing field for ten_bao_cao. It stays null unless a caller assigns it.
		/// </summary>
		private string m_ten_bao_cao;

		public string ten_bao_cao
		{
			get
			{
				return m_ten_bao_cao;
			}
			set
			{
				m_ten_bao_cao = value;
			}
		}

		/// <summary>
		/// The public names are spelled lable1 to lable5, and callers must use that exact spelling.
		/// </summary>
		public string lable1
		{
			get
			{
				return m_lbl1;
			}
			set
			{
				m_lbl1 = value;
			}
		}

		/// <summary>
		/// ngay_dau returns the stored string m_ngay_d, not the text of the ngay_d masked box. The
		/// two stay separate unless other code copies one into the other.
		/// </summary>
		public string ngay_dau
		{
			get
			{
				return m_ngay_d;
			}
			set
			{
				m_ngay_d = value;
			}
		}

		public string ngay_cuoi
		{
			get
			{
				return m_ngay_c;
			}
			set
			{
				m_ngay_c = value;
			}
		}

		public string lable2
		{
			get
			{
				return m_lbl2;
			}
			set
			{
				m_lbl2 = value;
			}
		}

		public string lable3
		{
			get
			{
				return m_lbl3;
			}
			set
			{
				m_lbl3 = value;
			}
		}

		public string lable4
		{
			get
			{
				return m_lbl4;
			}
			set
			{
				m_lbl4 = value;
			}
		}

		public string lable5
		{
			get
			{
				return m_lbl5;
			}
			set
			{
				m_lbl5 = value;
			}
		}


		/// <summary>
		/// check1 is a string, not a bool, so whatever value a caller passes is stored as given.
		/// </summary>
		public string check1
		{
			get
			{
				return m_chk1;
			}
			set
			{
				m_chk1 = value;
			}
		}

		/// <summary>
		/// visible1 through visible18 each read and write their own m_visibleN field. Their
		/// starting values come from the initializers further down, not from the properties.
		/// </summary>
		public bool visible1
		{
			get
			{
				return m_visible1;
			}
			set
			{
				m_visible1 = value;
			}
		}

		public bool visible2
		{
			get
			{
				return m_visible2;
			}
			set
			{
				m_visible2 = value;
			}
		}

		public bool visible3
		{
			get
			{
				return m_visible3;
			}
			set
			{
				m_visible3 = value;
			}
		}

		public bool visible4
		{
			get
			{
				return m_visible4;
			}
			set
			{
				m_visible4 = value;
			}
		}

		public bool visible5
		{
			get
			{
				return m_visible5;
			}
			set
			{
				m_visible5 = value;
			}
		}

		public bool visible6
		{
			get
			{
				return m_visible6;
			}
			set
			{
				m_visible6 = value;
			}
		}

		public bool visible7
		{
			get
			{
				return m_visible7;
			}
			set
			{
				m_visible7 = value;
			}
		}

		public bool visible8
		{
			get
			{
				return m_visible8;
			}
			set
			{
				m_visible8 = value;
			}
		}

		public bool visible9
		{
			get
			{
				return m_visible9;
			}
			set
			{
				m_visible9 = value;
			}
		}

		public bool visible10
		{
			get
			{
				return m_visible10;
			}
			set
			{
				m_visible10 = value;
			}
		}

		public bool visible11
		{
			get
			{
				return m_visible11;
			}
			set
			{
				m_visible11 = value;
			}
		}

		public bool visible12
		{
			get
			{
				return m_visible12;
			}
			set
			{
				m_visible12 = value;
			}
		}

		public bool visible13
		{
			get
			{
				return m_visible13;
			}
			set
			{
				m_visible13 = value;
			}
		}

		public bool visible14
		{
			get
			{
				return m_visible14;
			}
			set
			{
				m_visible14 = value;
			}
		}

		public bool visible15
		{
			get
			{
				return m_visible15;
			}
			set
			{
				m_visible15 = value;
			}
		}

		public bool visible16
		{
			get
			{
				return m_visible16;
			}
			set
			{
				m_visible16 = value;
			}
		}

		public bool visible17
		{
			get
			{
				return m_visible17;
			}
			set
			{
				m_visible17 = value;
			}
		}

		public bool visible18
		{
			get
			{
				return m_visible18;
			}
			set
			{
				m_visible18 = value;
			}
		}

		/// <summary>
		/// Only flags 1, 2, 4 and 5 start as true, and 3 and 6 through 18 start as false. For
		/// example, reading visible3 on a new form returns false until someone sets it.
		/// </summary>
		private bool m_visible1 = true;

		private bool m_visible2 = true;

		private bool m_visible3 = false;

		private bool m_visible4 = true;

		private bool m_visible5 = true;

		private bool m_visible6 = false;

		private bool m_visible7 = false;

		private bool m_visible8 = false;

		private bool m_visible9 = false;

		private bool m_visible10 = false;

		private bool m_visible11 = false;

		private bool m_visible12 = false;

		private bool m_visible13 = false;

		private bool m_visible14 = false;

		private bool m_visible15 = false;

		private bool m_visible16 = false;

		private bool m_visible17 = false;

		private bool m_visible18 = false;

		private Infragistics.Win.Misc.UltraLabel lbl1;

		private Infragistics.Win.Misc.UltraButton ultraButton1;

		private Infragistics.Win.Misc.UltraLabel lbl2;

		private Infragistics.Win.Misc.UltraLabel lbl3;

		/// <summary>
		/// ngay_d and ngay_c are the on-screen date boxes. They are different objects from the
		/// m_ngay_d and m_ngay_c strings above.
		/// </summary>
		private MaskedTextBox ngay_d;

		private MaskedTextBox ngay_c;

		private Infragistics.Win.Misc.UltraLabel lbl4;

		private ma tui_so;

		private Infragistics.Win.Misc.UltraLabel lbl5;

		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;

		private Infragistics.Win.UltraWinGrid.UltraGrid gr_bc37;

		private Infragistics.Win.Misc.UltraButton tt_ct;

		private Infragistics.Win.Misc.UltraButton ultraButton2;

		private TextBox ret_ma_kh;

		private TextBox ret_tinh;

		private Infragistics.Win.Misc.UltraButton btn_excel;

		private DR_nhapE dr_mau;

		private Infragistics.Win.Misc.UltraLabel lbl_mau;

		private CheckBox chk_tt;

		private CheckBox chk_tg;

		private DR_nhapE kvuc;

		private DR_nhapE gio;

		private Infragistics.Win.Misc.UltraLabel lbl7;

		private Infragistics.Win.Misc.UltraLabel lbl8;

		private DR_nhapE dich_vu;

		private Infragistics.Win.Misc.UltraLabel lbl9;

		private DR_nhapE loai_bp;

		private Infragistics.Win.Misc.UltraLabel lbl10;

		private Infragistics.Win.Misc.UltraPanel ultraPanel1;

		private ma tinh;

		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;

		private DR_nhapE giao_hang;

		private DR_nhapW ma_kh;

		private DR_nhapW ma_dtac;

		private Infragistics.Win.Misc.UltraLabel lbl11;

		private DR_nhapW ma_dt;

		private Label lbl13;

		private Infragistics.Win.Misc.UltraLabel lbl15;

		private kieu loai_dt;

		private DR_nhapW ma_cbo;

		private Infragistics.Win.Misc.UltraLabel lbl16;

		private ma noi_den;

		private ma so_bke;

		private Infragistics.Win.Misc.UltraLabel lbl17;

		private Infragistics.Win.Misc.UltraLabel lbl18;

		private ma ma_nv;

		private Infragistics.Win.Misc.UltraLabel lbl19;

		private Infragistics.Win.Misc.UltraLabel lbl20;

		private ma dvu;

		private CheckBox chk_khtong;

		private Infragistics.Win.Misc.UltraLabel lbl21;

		private DR_nhapE trang_thai;

		private Infragistics.Win.Misc.UltraLabel lbl22;

		private DR_nhapE l_bc;

		private CheckBox chk_kh_moi;

		private CheckBox chk_tct;

		private DR_nhapW tinh_den;

		private DR_nhapW ma_kh_moi;

		private Infragistics.Win.Misc.UltraLabel lbl23;

		private DR_nhapW dr_doitac;

		/// <summary>
		/// Starts null and is only filled if the control setup code creates a container.
		/// </summary>
		private IContainer components = null;

		public xem_bao_cao_cn()
		{
			// ma_kh has no initializer in this class, so InitializeComponent must create it before
			// the next line uses it. Reversing the two lines would dereference null.
			InitializeComponent();
			// This runs after InitializeComponent, so it overrides any casing that the setup code
			// gave ma_kh.
			ma_kh.CharacterCasing = CharacterCasing.Upper;
		}
	}
}

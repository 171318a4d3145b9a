/*
 * Extends fnhap with public slots for a DataTable and an UltraGrid, six boolean switches and eight
 * virtual handlers whose bodies are empty, so each handler does nothing unless a derived form
 * overrides it. The switches are only stored, each setter passing its value through chuyen.OBJ_B;
 * nothing in this class reads them or calls the handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;

namespace Cthuvien
{
    public class fnhapdm : fnhap
    {
        /// <summary>
        /// Public fields with no initial value; they stay null until a derived form or its caller
        /// assigns them.
        /// </summary>
        public DataTable b_dt;
        public UltraGrid b_GR_LKE;

        private bool _bloc = false;
        [Bindable(true), Category("NSD"), DefaultValue(false), Description("Lọc riêng")]
        public bool bloc
        {
            get { return _bloc; }
            set { _bloc = chuyen.OBJ_B(value); }
        }

        private bool _btim = false;
        [Bindable(true), Category("NSD"), DefaultValue(false), Description("Tìm riêng")]
        public bool btim
        {
            get { return _btim; }
            set { _btim = chuyen.OBJ_B(value); }
        }

        private bool _bxuat = false;
        [Bindable(true), Category("NSD"), DefaultValue(false), Description("Xuất riêng")]
        public bool bxuat
        {
            get { return _bxuat; }
            set { _bxuat = chuyen.OBJ_B(value); }
        }

        private bool _bin = false;
        [Bindable(true), Category("NSD"), DefaultValue(false), Description("In riêng")]
        public bool bin
        {
            get { return _bin; }
            set { _bin = chuyen.OBJ_B(value); }
        }

        private bool _bgiup = false;
        [Bindable(true), Category("NSD"), DefaultValue(false), Description("Giúp riêng")]
        public bool bgiup
        {
            get { return _bgiup; }
            set { _bgiup = chuyen.OBJ_B(value); }
        }

        /// <summary>
        /// Unlike the other five switches, this one starts true.
        /// </summary>
        private bool _hxoa = true;
        [Bindable(true), Category("NSD"), DefaultValue(false), Description("Hỏi khi xóa")]
        public bool hxoa
        {
            get { return _hxoa; }
            set { _hxoa = chuyen.OBJ_B(value); }
        }


        /// <summary>
        /// The base bodies are empty, so a derived form reacts to these only by overriding them,
        /// and calling base from an override adds nothing.
        /// </summary>
        public virtual void fnhapdm_gnhap(Object sender) { }
        public virtual void fnhapdm_gxoa(Object sender) { }
        public virtual void fnhapdm_glay(Object sender) { }
        public virtual void fnhapdm_gtim(Object sender) { }
        public virtual void fnhapdm_gloc(Object sender) { }
        public virtual void fnhapdm_gxuat(Object sender) { }
        public virtual void fnhapdm_gindm(Object sender) { }
        public virtual void fnhapdm_ggiup(Object sender) { }

        /// <summary>
        /// Adds nothing beyond fnhap.InitLayout, so the key preview and fixed border set there
        /// apply to this form as well.
        /// </summary>
        protected override void InitLayout()
        {
            base.InitLayout();
        }
    }
}

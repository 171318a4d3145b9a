using System.Windows.Forms;

namespace transporter.Forms.KT
{
    public partial class dieu_phoi_239 : Cthuvien.fnhap
    {
        void InitializeComponentPart4()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dieu_phoi_239));
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            ddltrang_thai.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance1.BackColor = System.Drawing.SystemColors.ControlLight;
            ddltrang_thai.DisplayLayout.Override.TemplateAddRowAppearance = appearance1;
            ddltrang_thai.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ddltrang_thai.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ddltrang_thai.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ddltrang_thai.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            ddltrang_thai.kieu = null;
            ddltrang_thai.Location = new System.Drawing.Point(1026, 343);
            ddltrang_thai.Margin = new System.Windows.Forms.Padding(4);
            ddltrang_thai.Name = "ddltrang_thai";
            ddltrang_thai.Size = new System.Drawing.Size(106, 25);
            ddltrang_thai.TabIndex = 13;
            ddltrang_thai.ten = "";
            ddltrang_thai.Visible = false;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel10.Location = new System.Drawing.Point(961, 344);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(66, 25);
            this.ultraLabel10.TabIndex = 246;
            this.ultraLabel10.Text = "Trạng thái";
            this.ultraLabel10.Visible = false;
            // 
            // txtma_bke
            // 
            this.txtma_bke.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtma_bke.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.txtma_bke.Location = new System.Drawing.Point(1213, 629);
            this.txtma_bke.Name = "txtma_bke";
            this.txtma_bke.Size = new System.Drawing.Size(95, 23);
            this.txtma_bke.TabIndex = 14;
            this.txtma_bke.Visible = false;
            this.txtma_bke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtma_bke_KeyDown);
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel13.Location = new System.Drawing.Point(1141, 8);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(68, 20);
            this.ultraLabel13.TabIndex = 245;
            this.ultraLabel13.Text = "Biển xe";
            // 
            // txtbienxe
            // 
            this.txtbienxe.f_sht_tkhao = "";
            this.txtbienxe.f_tkhao = "";
            this.txtbienxe.ktc = "C";
            this.txtbienxe.Location = new System.Drawing.Point(1183, 4);
            this.txtbienxe.Name = "txtbienxe";
            this.txtbienxe.Size = new System.Drawing.Size(150, 24);
            this.txtbienxe.TabIndex = 8;
            // 
            // mau_in
            // 
            this.mau_in.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.mau_in.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.mau_in.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "Ánh sáng";
            valueListItem2.DataValue = "1";
            valueListItem2.DisplayText = "TDT";
            valueListItem3.DataValue = "2";
            valueListItem4.DataValue = "3";
            this.mau_in.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.mau_in.kieu = null;
            this.mau_in.Location = new System.Drawing.Point(880, 626);
            this.mau_in.Margin = new System.Windows.Forms.Padding(4);
            this.mau_in.Name = "mau_in";
            this.mau_in.Size = new System.Drawing.Size(128, 29);
            this.mau_in.TabIndex = 246;
            this.mau_in.ten = "";
            this.mau_in.Visible = false;
            // 
            // btn_in_nhieu
            // 
            this.btn_in_nhieu.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_in_nhieu.Location = new System.Drawing.Point(810, 628);
            this.btn_in_nhieu.Margin = new System.Windows.Forms.Padding(4);
            this.btn_in_nhieu.Name = "btn_in_nhieu";
            this.btn_in_nhieu.Size = new System.Drawing.Size(64, 26);
            this.btn_in_nhieu.TabIndex = 22;
            this.btn_in_nhieu.Text = "In Bill";
            this.btn_in_nhieu.UseVisualStyleBackColor = true;
            this.btn_in_nhieu.Click += new System.EventHandler(this.btn_in_nhieu_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // btn_bo
            // 
            appearance23.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance23.Image = ((object)(resources.GetObject("appearance23.Image")));
            this.btn_bo.Appearance = appearance23;
            this.btn_bo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.btn_bo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance24.Image = ((object)(resources.GetObject("appearance22.Image")));
            this.btn_bo.HotTrackAppearance = appearance24;
            this.btn_bo.ImageSize = new System.Drawing.Size(14, 12);
            this.btn_bo.Location = new System.Drawing.Point(1187, 618);
            this.btn_bo.Margin = new System.Windows.Forms.Padding(0);
            this.btn_bo.Name = "btn_bo";
            this.btn_bo.ShowOutline = false;
            this.btn_bo.Size = new System.Drawing.Size(20, 25);
            this.btn_bo.TabIndex = 249;
            this.btn_bo.Click += new System.EventHandler(this.btn_bo_Click);
            // 
            // btnchon
            // 
            appearance25.Image = ((object)(resources.GetObject("appearance24.Image")));
            this.btnchon.Appearance = appearance25;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance26.Image = ((object)(resources.GetObject("appearance25.Image")));
            this.btnchon.HotTrackAppearance = appearance26;
            this.btnchon.ImageSize = new System.Drawing.Size(14, 12);
            this.btnchon.Location = new System.Drawing.Point(1164, 618);
            this.btnchon.Margin = new System.Windows.Forms.Padding(0);
            this.btnchon.Name = "btnchon";
            this.btnchon.ShowOutline = false;
            this.btnchon.Size = new System.Drawing.Size(20, 25);
            this.btnchon.TabIndex = 248;
            this.btnchon.Click += new System.EventHandler(this.btnchon_Click);
            // 
            // chkall
            // 
            appearance27.FontData.UnderlineAsString = "True";
            this.chkall.Appearance = appearance27;
            this.chkall.Location = new System.Drawing.Point(1140, 86);
            this.chkall.Name = "chkall";
            this.chkall.Size = new System.Drawing.Size(44, 19);
            this.chkall.TabIndex = 250;
            this.chkall.Text = "all";
            this.chkall.CheckedChanged += new System.EventHandler(this.chkall_CheckedChanged);
            // 
            // lbltong
            // 
            this.lbltong.AccessibleDescription = "";
            this.lbltong.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold);
            this.lbltong.Location = new System.Drawing.Point(3, 589);
            this.lbltong.Margin = new System.Windows.Forms.Padding(4);
            this.lbltong.Name = "lbltong";
            this.lbltong.Size = new System.Drawing.Size(1228, 31);
            this.lbltong.TabIndex = 476;
            this.lbltong.Text = "Tổng";
            this.lbltong.Visible = false;
            // 
            // mabke_tim
            // 
            this.mabke_tim.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.mabke_tim.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.mabke_tim.Location = new System.Drawing.Point(1257, 79);
            this.mabke_tim.Name = "mabke_tim";
            this.mabke_tim.Size = new System.Drawing.Size(136, 23);
            this.mabke_tim.TabIndex = 477;
            this.mabke_tim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mabke_tim_KeyDown);
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel17.Location = new System.Drawing.Point(1190, 84);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(72, 20);
            this.ultraLabel17.TabIndex = 478;
            this.ultraLabel17.Text = "MÃ BKE";
            // 
            // ddket_noi
            // 
            this.ddket_noi.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ddket_noi.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ddket_noi.DisplayLayout.Appearance = appearance28;
            this.ddket_noi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ddket_noi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance29.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance29.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance29.BorderColor = System.Drawing.SystemColors.Window;
            this.ddket_noi.DisplayLayout.GroupByBox.Appearance = appearance29;
            appearance30.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddket_noi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance30;
            this.ddket_noi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance31.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance31.BackColor2 = System.Drawing.SystemColors.Control;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddket_noi.DisplayLayout.GroupByBox.PromptAppearance = appearance31;
            this.ddket_noi.DisplayLayout.MaxColScrollRegions = 1;
            this.ddket_noi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ddket_noi.DisplayLayout.Override.ActiveCellAppearance = appearance32;
            appearance33.BackColor = System.Drawing.SystemColors.Highlight;
            appearance33.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ddket_noi.DisplayLayout.Override.ActiveRowAppearance = appearance33;
            this.ddket_noi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ddket_noi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            this.ddket_noi.DisplayLayout.Override.CardAreaAppearance = appearance34;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            appearance35.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ddket_noi.DisplayLayout.Override.CellAppearance = appearance35;
            this.ddket_noi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ddket_noi.DisplayLayout.Override.CellPadding = 0;
            appearance36.BackColor = System.Drawing.SystemColors.Control;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.ddket_noi.DisplayLayout.Override.GroupByRowAppearance = appearance36;
            appearance37.TextHAlignAsString = "Left";
            this.ddket_noi.DisplayLayout.Override.HeaderAppearance = appearance37;
            this.ddket_noi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ddket_noi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommandButton;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.Color.Silver;
            this.ddket_noi.DisplayLayout.Override.RowAppearance = appearance38;
            this.ddket_noi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ddket_noi.DisplayLayout.Override.TemplateAddRowAppearance = appearance39;
            this.ddket_noi.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ddket_noi.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ddket_noi.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ddket_noi.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ddket_noi.kieu = null;
            this.ddket_noi.Location = new System.Drawing.Point(1019, 2);
            this.ddket_noi.Name = "ddket_noi";
            this.ddket_noi.Size = new System.Drawing.Size(127, 25);
            this.ddket_noi.TabIndex = 7;
            this.ddket_noi.ten = "";
            this.ddket_noi.Visible = false;
            this.ddket_noi.Leave += new System.EventHandler(this.ddket_noi_Leave);
            // 
            // dieu_phoi_239
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1414, 652);
            this.Controls.Add(this.ddket_noi);
            this.Controls.Add(this.mabke_tim);
            this.Controls.Add(this.ultraLabel17);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.lbltong);
            this.Controls.Add(this.chkall);
            this.Controls.Add(this.btn_bo);
            this.Controls.Add(this.ddltrang_thai);
            this.Controls.Add(this.btnchon);
            this.Controls.Add(this.btn_in_nhieu);
            this.Controls.Add(this.mau_in);
            this.Controls.Add(this.txtma_bke);
            this.Controls.Add(this.ultraLabel10);
            this.Controls.Add(this.txtbienxe);
            this.Controls.Add(this.loai_bp);
            this.Controls.Add(this.ngay_dk_den);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.ultraLabel13);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.loai_tp);
            this.Controls.Add(this.ultraComboEditor1);
            this.Controls.Add(this.ultraLabel12);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.chk_vat);
            this.Controls.Add(this.phi_kn);
            this.Controls.Add(this.knoi);
            this.Controls.Add(this.ten_huyen);
            this.Controls.Add(this.lbl_knoi);
            this.Controls.Add(this.dr_dchi_ct);
            this.Controls.Add(this.tong);
            this.Controls.Add(this.dv_bs);
            this.Controls.Add(this.dR_nhapW1);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.dchi);
            this.Controls.Add(this.bill_dtac);
            this.Controls.Add(this.loai_bp_phat);
            this.Controls.Add(this.cuoc_bs);
            this.Controls.Add(this.cuoc_phat);
            this.Controls.Add(this.ghi_chu);
            this.Controls.Add(this.cod);
            this.Controls.Add(this.huyen);
            this.Controls.Add(this.tinh);
            this.Controls.Add(this.kluong_phat);
            this.Controls.Add(this.kluong_bke);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.ma_dtac);
            this.Controls.Add(this.btn_nh_excel);
            this.Controls.Add(this.dr_kh);
            this.Controls.Add(this.dr_den);
            this.Controls.Add(this.chk_tn);
            this.Controls.Add(this.dr_mau);
            this.Controls.Add(this.lbl_mau);
            this.Controls.Add(this.btn_excel);
            this.Controls.Add(this.so_id_ctu);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.gio);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.chk_lactuyen);
            this.Controls.Add(this.btn_ton);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ngay_ht);
            this.Controls.Add(this.ten_ctu);
            this.Controls.Add(this.gr_ctu_xn);
            this.Controls.Add(this.tui_so);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraButton3);
            this.Controls.Add(this.btn_moi);
            this.Controls.Add(this.lbl_ct);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.gr_ctu);
            this.Controls.Add(this.btn_xn);
            this.Controls.Add(this.lbl_phi_kn);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "dieu_phoi_239";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lập bảng kê điều phối";
            this.Load += new System.EventHandler(this.dieu_phoi_239_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi_ct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu_xn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_id_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_mau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_den)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_bke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_phat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.huyen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ghi_chu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_phat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dv_bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp_phat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bill_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dchi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dR_nhapW1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phi_kn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_vat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_tp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dr_kenh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh_phat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddl_xa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddl_huyen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddltrang_thai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtbienxe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mau_in)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddket_noi)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

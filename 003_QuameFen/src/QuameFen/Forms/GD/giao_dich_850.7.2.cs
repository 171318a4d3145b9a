namespace QuameFen.Forms.GD
{
using System;
using System.Windows.Forms;
using System.Data;
using Cthuvien; // kenh, lenh;
using Infragistics.Win; // Appearance
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using QuameFen.Forms.GD;
using System.Data.OracleClient;
public partial class  giao_dich_850: fnhap
{
//////////////////////////////////////////////////////////////
// Phan code cho grid (KHAI BAO CAC SU KIEN LIEN QUAN DEN WGRID  )
//////////////////////////////////////////////////////////////
//           cac ham , thu tuc xu ly thong tin cho wgrid:
private void tong_cuoc1()
{  try{  
   
   // tinh tong cuoc
       double b_cc    =chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString());
       double b_cc_hx =chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text); 
       double b_cc1   =b_cc-b_cc_hx;
       double b_phat  =chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text); 

       double b_cc_bs =chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString());
      
string  b_huyen  =gr_lke.ActiveRow.Cells["huyen"].Text;
      
       double b_cod =chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text)+chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);

       double b_tong_cuoc=b_cc+b_cc_bs;
        // tinh phu phi
       double b_phi=0;
       double b_cmp=0;
      
        // If either surcharge-on-service flag is "C", the surcharge is taken on main plus extra
        // charge. ppnl_cod then decides whether COD and collection amounts stay in the base.
        if(lenh.FQL_KTRA("ppnl_dv")=="C"||P_HOI_PPNL_DV()=="C")  // tinh phi tren tong cuoc 
       {     
             
             if(lenh.FQL_KTRA("ppnl_cod")=="C"){
                // Example: b_tong_cuoc 100000 with b_phu_phi 5 gives a surcharge of 5000, rounded
                // to whole units.
                b_phi=Math.Round((b_tong_cuoc)*b_phu_phi/100,0,MidpointRounding.AwayFromZero);
             }else  b_phi=Math.Round((b_tong_cuoc-b_cod)*b_phu_phi/100,0,MidpointRounding.AwayFromZero);
       }
        else // tinh phu phi
       {
             // tong cuoc dich vu ngoai khoi ko tinh phu phi
             if(lenh.FQL_KTRA("ppnl_hx")=="C")
             {
                b_phi=Math.Round(b_cc*b_phu_phi/100,0,MidpointRounding.AwayFromZero );
             }else
             {
             // For district "1" the cuoc_hx part is left out of the surcharge base. This
             // Math.Round uses banker's rounding, unlike the branches above.
             if(b_huyen=="1"){
            b_phi=Math.Round(b_cc1*b_phu_phi/100);
             }else
              b_phi=Math.Round(b_cc*b_phu_phi/100);
             }
       }

   
       

        // tinh vat
           
            if(chuyen.CNG_SO(ngay_nh.Text)<20230700) // truoc 10%
            {
            b_vat=10;
            b_vat_dv=10;
            }else  // tu 2023 
            { 
            b_vat=8;
            b_vat_dv=8; 
            }
         
       
         // b_vat is used as a percentage, so 8 gives b_cmp 0.08.
         b_cmp=b_vat/100;
         double b_vatcu=0;
      if(ma_nt.Text=="VND")
      {
         if(b_vat>0)
         {
           if(b_vat_dv==0) // tinh bs + cuoc khong cod -vat tinh tren cuoc goc
               b_vatcu=Math.Round((b_cc+b_phi)*(b_cmp),3,MidpointRounding.AwayFromZero)+Math.Round(b_cc_bs/(10+b_cmp*10),3,MidpointRounding.AwayFromZero);
           else
           b_vatcu=Math.Round((b_tong_cuoc+b_phi)*(b_cmp),3,MidpointRounding.AwayFromZero);
         
	     }else{ // tinh bs +cuoc (co cod)-vat tinh tren cuoc(ca bs)
             // With b_vat at 0, b_cmp is 0 and the divisor is 10, so VAT here is one eleventh of
             // the charge, taken out of a price that already includes it. Example: 110000 / 10
             // gives 11000.
             b_vatcu=Math.Round((b_tong_cuoc+b_phi)/(10+b_cmp*10),3,MidpointRounding.AwayFromZero);
         }
     }
      else{  // hang quoc te
          // For foreign currency the surcharge is recomputed on the full charge and kept to 3
          // decimals, which replaces any value set above.
          b_phi=Math.Round(b_tong_cuoc*b_phu_phi/100,3,MidpointRounding.AwayFromZero);
          if(b_vat >0)
         {
         b_vatcu=Math.Round((b_tong_cuoc+b_phi)*b_cmp,4,MidpointRounding.AwayFromZero);
         }
         else{
             b_vatcu=Math.Round((b_tong_cuoc+b_phi)/(10+(b_cmp*10)),3,MidpointRounding.AwayFromZero);
         }
      }
      
      double b_col =b_tong_cuoc+b_phi;
       if(b_vat >0) // vat cong
       {
                   if(b_vat_dv>0)
                      b_col=b_col+b_vatcu;
                   else
                   b_col=b_cc+Math.Round(b_cc_bs/(10+(b_cmp*10))*10,0,MidpointRounding.AwayFromZero)+b_phi+b_vatcu;
       }

       // With the VAT box cleared, VAT is zeroed and revenue is charge plus surcharge only.
       if(!chk_vat.Checked){

         if(b_vat==0)
         {
             // This strips VAT from the gross amounts using 1+b_cmp. The branch runs only when
             // b_vat is 0, which the date check above never leaves, so b_cmp is 0 and the amounts
             // keep their value apart from rounding.
             b_cc=Math.Round(b_cc/(1+b_cmp),0,MidpointRounding.AwayFromZero);
            b_cc_bs=Math.Round(b_cc_bs/(1+b_cmp),0,MidpointRounding.AwayFromZero);
            b_tong_cuoc=b_cc+b_cc_bs;
            b_phi=Math.Round(b_phi/(1+b_cmp),0,MidpointRounding.AwayFromZero);
         }
          b_vatcu=0;
        b_col=b_tong_cuoc+b_phi;
      }
       

      gr_lke.ActiveRow.Cells["tong_cuoc"].Value =          b_tong_cuoc+b_phi;    
    
            gr_lke.ActiveRow.Cells["cuoc_phat"].Value =  b_phat;
          gr_lke.ActiveRow.Cells["p_phi"].Value     =  b_phi;
          gr_lke.ActiveRow.Cells["vat"].Value       =  b_vatcu;
          gr_lke.ActiveRow.Cells["dthu"].Value      =  b_col;
        // lam tra
       gr_lke.ActiveRow.Cells["dthu"].Value        =Math.Round(b_col,MidpointRounding.AwayFromZero);
       gr_lke.ActiveRow.Cells["vat"].Value         =Math.Round(b_vatcu,MidpointRounding.AwayFromZero);
       // tong_cuoc is stored as the rounded revenue minus the rounded VAT, so that tong_cuoc plus
       // vat always equals dthu in the grid. Example: b_col 108.4 and b_vatcu 8.4 give dthu 108,
       // vat 8, tong_cuoc 100.
       gr_lke.ActiveRow.Cells["tong_cuoc"].Value   =Math.Round(b_col,MidpointRounding.AwayFromZero)-Math.Round(b_vatcu,MidpointRounding.AwayFromZero);
       gr_lke.ActiveRow.Cells["p_phi"].Value      =Math.Round(b_phi,MidpointRounding.AwayFromZero);
       gr_lke.ActiveRow.Cells["cuoc_bs"].Value    =Math.Round(b_cc_bs,MidpointRounding.AwayFromZero);
 
      // The grid cells were just filled with doubles, so int.Parse on their text works only when
      // each value is whole and within int range; otherwise the catch blanks tong_cuoc.
      gr_lke.ActiveRow.Cells["cuoc_chinh"].Value=int.Parse(gr_lke.ActiveRow.Cells["tong_cuoc"].Value.ToString())-
                          int.Parse(gr_lke.ActiveRow.Cells["p_phi"].Value.ToString())
                            -int.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString());
      // USD revenue is converted with b_tg and rounded to whole units. Every other currency copies
      // the already rounded dthu.
      if(ma_nt.Text=="USD")
      {
         gr_lke.ActiveRow.Cells["dthu_qd"].Value =Math.Round(b_col*b_tg,0,MidpointRounding.AwayFromZero);
      }else
      {
       gr_lke.ActiveRow.Cells["dthu_qd"].Value =gr_lke.ActiveRow.Cells["dthu"].Value;
      }
       
    }catch (Exception ) 
    {
    gr_lke.ActiveRow.Cells["tong_cuoc"].Value="";
    }
  }
  // bill tra dong tinh lai tong cuoc
  private void tong_cuoc_dong(int b_dong)
  {  try{  
   
   // tinh tong cuoc
       double b_cc    =chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
       double b_phat  =chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text); 
       double b_cc_bs =chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
      
string  b_shieu  =gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
double b_cod=0;
 // COD and collection amounts come from se.ket_qua matched on so_hieu. If no match is found the
 // inner catch leaves b_cod at 0.
 try{     int row_ton=bang.Fi_TIM_ROW(se.ket_qua,"so_hieu",b_shieu);  
            
      b_cod =chuyen.OBJ_N(se.ket_qua.Rows[row_ton]["cuoc_cod"].ToString())+chuyen.OBJ_N(se.ket_qua.Rows[row_ton]["cuoc_ct"].ToString());
        }catch{ }

       double b_tong_cuoc=b_cc+b_cc_bs;
        // tinh phu phi
       double b_phi=0;
       double b_cmp=0;
      
    
        // Unlike tong_cuoc1, only the ppnl_dv flag is read here, and there is no district or
        // ppnl_hx branch.
        if(lenh.FQL_KTRA("ppnl_dv")=="C")
       {     if(lenh.FQL_KTRA("ppnl_cod")=="C")
             {
                b_phi=Math.Round(b_tong_cuoc*b_phu_phi/100,0,MidpointRounding.AwayFromZero);
             }else  b_phi=Math.Round((b_tong_cuoc-b_cod)*b_phu_phi/100,0,MidpointRounding.AwayFromZero);
       }else
        {
        b_phi=Math.Round(b_cc*b_phu_phi/100);
        }
   
       
        // tinh vat
            if(chuyen.CNG_SO(ngay_nh.Text)<20230700) // truoc 10%
            {
            b_vat=10;
            b_vat_dv=10;
            }else  // tu 2023 
            {
            b_vat=8;
             b_vat_dv=8; 
            }
         
         b_cmp=b_vat/100;
         double b_vatcu=0;
      if(ma_nt.Text=="VND")
      {
         if(b_vat>0)
         {
           if(b_vat_dv==0) // tinh bs + cuoc khong cod -vat tinh tren cuoc goc
               b_vatcu=Math.Round((b_cc+b_phi)*(b_cmp),3,MidpointRounding.AwayFromZero)+Math.Round(b_cc_bs/(10+b_cmp*10),3,MidpointRounding.AwayFromZero);
           else
           b_vatcu=Math.Round((b_tong_cuoc+b_phi)*(b_cmp),3,MidpointRounding.AwayFromZero);
	     }else{ // tinh bs +cuoc (co cod)-vat tinh tren cuoc(ca bs)
             b_vatcu=Math.Round((b_tong_cuoc+b_phi)/(10+b_cmp*10),3,MidpointRounding.AwayFromZero);
         }
     }
else{  // hang quoc te
          b_phi=Math.Round(b_tong_cuoc*b_phu_phi/100,3,MidpointRounding.AwayFromZero);
          if(b_vat >0)
         {
         b_vatcu=Math.Round((b_tong_cuoc+b_phi)*b_cmp,4,MidpointRounding.AwayFromZero);
         }
         else{
             b_vatcu=Math.Round((b_tong_cuoc+b_phi)/(10+(b_cmp*10)),3,MidpointRounding.AwayFromZero);
         }
      }
       // cuoc goc,phu phi,vat
       double b_col=b_tong_cuoc+b_phi;
       if(b_vat >0) // vat cong
       {
                   if(b_vat_dv>0)
                   b_col=b_col+b_vatcu;
                   else
                   b_col=b_cc+Math.Round(b_cc_bs/(10+(b_cmp*10))*10,0,MidpointRounding.AwayFromZero)+b_phi+b_vatcu;
       }
       if(!chk_vat.Checked){

         if(b_vat==0)
         {
             b_cc=Math.Round(b_cc/(1+b_cmp),0,MidpointRounding.AwayFromZero);
            b_cc_bs=Math.Round(b_cc_bs/(1+b_cmp),0,MidpointRounding.AwayFromZero);
            b_tong_cuoc=b_cc+b_cc_bs;
            b_phi=Math.Round(b_phi/(1+b_cmp),0,MidpointRounding.AwayFromZero);
         }
          b_vatcu=0;
        b_col=b_tong_cuoc+b_phi;
       }
       // Values stay unrounded and cuoc_chinh is not rederived, unlike in tong_cuoc1.
       gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value   =b_tong_cuoc+b_phi;    
    
            gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value =  b_phat;
          gr_lke.Rows[b_dong].Cells["p_phi"].Value     =  b_phi;
          gr_lke.Rows[b_dong].Cells["vat"].Value       =  b_vatcu;
          gr_lke.Rows[b_dong].Cells["dthu"].Value      =  b_col;
    
          if(ma_nt.Text=="USD")
          {
            gr_lke.Rows[b_dong].Cells["dthu_qd"].Value =Math.Round(b_col*b_tg,0,MidpointRounding.AwayFromZero);
          }else
          { 
            gr_lke.Rows[b_dong].Cells["dthu_qd"].Value =b_col;
          }
 }catch (Exception ) {
    gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value="";
 }

  }

private int chuyen_int(string b_bien)
{  int b_so;
   // The text is floored, so "12.7" gives 12 and "-1.5" gives -2. Text that does not parse, or a
   // value outside int range, gives 0.
   try{ b_so=int.Parse(Math.Floor(double.Parse(b_bien)).ToString());}catch{  b_so=0;}
   return b_so;
}

private double chuyen_double(string b_bien)
{  double b_so;
   // Empty or non-numeric text is read as 0, so a blank cell counts as a zero charge.
   try{ b_so=double.Parse(b_bien);}catch{ b_so=0;}
   return b_so;
}

//////////////
    
 private int ktra_th_bp(ref System.Data.DataTable  b_dt)
{  // dac biet kiem tra pp gui
   // kiem tra truoc khi ghi
   se.se_nsd b_nsd=se.Fse_KTRA();
   string ma_dvi=b_nsd.ma_dvi;
   // The customer table is loaded on first use so the ma_kh lookup below has data.
   if(se.b_dt_ma_kh.Rows.Count==0)
   { 
          kenh.CHUAN_BI_SO_LIEU_SESSION();
   }
 
   for(int i=0;i<b_dt.Rows.Count;i++)
   {      
      for(int x=0;x<b_dt.Columns.Count;x++)
      {
      
          string ten=b_dt.Columns[x].ColumnName;
          string b_gt=b_dt.Rows[i][x].ToString();
          double b_tcuoc;
          string b_ma;
          double b_nhan;
          string b_bslpdv; 
            string b_mt;
            string b_huyen;
            string b_stt;
            int b_kts;
            string b_mtinh;
    
          switch(ten)
          {
             case "so_hieu":  //kiem tra so_hieu
              if(! kytu.P_KTRA_ASCII(b_gt)) // KIEM TRA KY TU -CO DAU
             {
                   MessageBox.Show("Sai ký tự bill");
                               gr_lke.Rows[i].Cells[x].Activate(); 
                               return 0;
             }  
            break;
           case "ma_kh":
           
             b_ma="K";
                int j=0;
                // Customer codes are matched against trimmed table values. The cell value itself
                // is not trimmed.
                while(j<se.b_dt_ma_kh.Rows.Count)
                {
                  if(b_gt==se.b_dt_ma_kh.Rows[j]["ma"].ToString().Trim())
                  {
                    b_ma="C";
                    break;
                  }
                  j++;
                }
                if(b_ma=="K")
                   { MessageBox.Show("Mã khách hàng không hợp lệ");
                               gr_lke.Rows[i].Cells[x].Activate(); 
                               return 0;
                   }
                break;
           case "bang_cuoc":
                if(b_gt=="0")
                {
                  if(lenh.FQL_KTRA("khai_thac")!="C")
                  { MessageBox.Show("Lỗi: chưa chọn tuyến phát" +": Lỗi");
                               gr_lke.Rows[i].Cells[x].Activate(); 
                               return 0;
                  
                  }

                }
                break;
        case "kluong":
                 b_nhan=chuyen.OBJ_N(b_gt);
                 if( b_nhan==0)
                 {
                    if(ma_dvi=="631" || ma_dvi=="160"||ma_dvi=="720")
                    {
                    }else
                    {
                     MessageBox.Show("Khối lượng không hợp lệ");
                               gr_lke.Rows[i].Cells[x].Activate(); 
                               return 0;
                    }
                 
                 }
                break;
           case "tinh":
                 b_mt=chuyen.OBJ_S(b_gt);
                 if(b_mt=="" ||b_mt=="0")
                 {
                     MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                               gr_lke.Rows[i].Cells[x].Activate(); 
                               return 0;
                 
                 }
                break;
            case "huyen":
                 b_huyen=chuyen.OBJ_S(b_gt);
                 if(b_huyen!="0" &b_huyen!="1")
                 {
                     MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                               gr_lke.Rows[i].Cells[x].Activate(); 
                               return 0;
                 
                 }
                break;
                  case "stt":
                 b_stt=chuyen.OBJ_S(b_gt);
                 try{ 
                      b_kts=int.Parse(b_stt);
                     }catch{
                        MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                        gr_lke.Rows[i].Cells[x].Activate(); 
                        return 0;
                     }
                break;
           // These two columns are always overwritten with the user's unit and the sending
           // province, whatever the grid holds.
           case "ma_dvi": // kho la nguoi nhan-nguoi gui
                 b_dt.Rows[i][x]=ma_dvi;
                break;
          case "ma_dvi_htai":
                 b_dt.Rows[i][x]=tinh_gui.Text;
                break;
           case "tong_cuoc":
             
               string b_ctk=gr_lke.Rows[i].Cells["ma_kh"].Text;
               
                 if(ma_dvi=="250" && (b_ctk=="TTHY" || b_ctk=="TTCM" || b_ctk=="TTHCM" || b_ctk=="TTBG" || b_ctk=="TTBN")) //250
                 {
                 }else if(b_gt=="" || b_gt=="0")
                    {
                     if(ma_dvi=="520" ||ma_dvi=="610"||ma_dvi=="590" ||ma_dvi=="720"|| ma_dvi=="740"||
                        ma_dvi=="741"||ma_dvi=="150"||ma_dvi=="641"||ma_dvi=="180" ||ma_dvi=="181" || ma_dvi=="182"|| 
                        ma_dvi=="183"||ma_dvi=="184"||
                        ma_dvi=="185"||ma_dvi=="540"||ma_dvi=="330"||ma_dvi=="310"||ma_dvi=="631" ||ma_dvi=="840" ||
                        ma_dvi=="841" ||ma_dvi=="842"
                        )
                     {
                     }else{
                     //chuan hoa cuoc wgrid
                     MessageBox.Show("Lỗi: Chưa nhập cước " + i.ToString() + " "+ gr_lke.Rows[i].Cells["tinh"].Text) ;
                                gr_lke.Rows[i].Cells[x].Activate(); 
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                return 0;
                     }
                    }
                    break;
            case "ng_nhan":
            
               b_bslpdv=b_dt.Rows[i]["pt_tt"].ToString();
               if(b_bslpdv=="T" )  // thanh toán
               {
                  if(b_gt=="")
                  {
                                MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                               gr_lke.Rows[i].Cells[x].Activate(); 
                               return 0;
                  }
                int b_vtri=bang.Fi_TIM_ROW(se.b_dt_cbo,"ma",b_gt);
                if(b_vtri<0)
                 {       MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                          return 0; 
                 }
               } else if(b_bslpdv=="P" )  // đoi soát 
               {
                      if(ma_dvi=="650" || ma_dvi == "680"||ma_dvi == "681"||ma_dvi == "682"||ma_dvi == "683"||
                      ma_dvi=="684" ||ma_dvi == "685"||ma_dvi == "686"||ma_dvi == "687"||ma_dvi == "688"||
                      ma_dvi=="689" ||ma_dvi == "690"||ma_dvi == "691"||ma_dvi == "160"||ma_dvi == "260"||ma_dvi=="261" ||
                      ma_dvi=="262"||ma_dvi=="710"||ma_dvi=="720"||ma_dvi=="630"||ma_dvi=="631"||
                      ma_dvi=="730"||ma_dvi=="740"||ma_dvi=="170" ||ma_dvi=="171"||ma_dvi=="172"||ma_dvi=="685"
                      ||ma_dvi=="686"||ma_dvi=="687"||ma_dvi=="688"||ma_dvi=="689"||ma_dvi=="690"||
                      ma_dvi=="691"||ma_dvi=="610"||ma_dvi=="611"||ma_dvi=="612" ||ma_dvi=="590" ||
                      ma_dvi=="613"||ma_dvi=="614"||ma_dvi=="760"||
                      ma_dvi=="144"||ma_dvi=="141"||ma_dvi=="140"||ma_dvi=="180"||ma_dvi=="181"||
                      ma_dvi=="182"||ma_dvi=="183"||ma_dvi=="184"||ma_dvi=="110"||ma_dvi=="120"||ma_dvi=="150"||
                      ma_dvi=="190"||ma_dvi=="641"||ma_dvi=="280" || ma_dvi =="300"
                      ||ma_dvi=="310"||ma_dvi=="320"||ma_dvi=="330"||ma_dvi=="350"||ma_dvi=="642"||
                      ma_dvi=="380"||ma_dvi=="390"||ma_dvi=="400"||ma_dvi=="290"||ma_dvi=="420"||ma_dvi=="430"||
                      ma_dvi=="440"||ma_dvi=="460"||
                      ma_dvi=="210"||ma_dvi == "500"||ma_dvi == "220"||ma_dvi == "340" ||ma_dvi == "660"|| ma_dvi =="550"||
                      ma_dvi =="510"||ma_dvi =="580"||ma_dvi == "240"||ma_dvi == "590" ||ma_dvi == "570"||ma_dvi=="100"||
                       ma_dvi=="820" ||ma_dvi == "530" ||ma_dvi=="531" ||ma_dvi=="533"||ma_dvi=="534" ||ma_dvi=="535"||
                      ma_dvi==	"480" ||b_kieu_cty== "560" ){
                      }else
                      {
                     // For units not in the list above, the payer must be an ID that starts with
                     // K, meaning customer, or D, meaning unit or partner. D codes that are not
                     // found as units are also looked up among customers.
                     if(b_gt!="" & b_gt!="0" )
                      {
                       string b_aa=b_gt;
                       string b_l=b_aa.Substring(0,1);
                       string b_num=b_aa.Substring(1);
                      if(b_l=="K")
                        {
                            int b_vtri=bang.Fi_TIM_ROW(se.b_dt_ma_kh,"ma",b_num);
                            if(b_vtri<0)
                            {       MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                       return 0; 
                            }
                        } else if (b_l=="D")
                        {
                            int b_vtri=bang.Fi_TIM_ROW(se.b_dt_dvi,"ma",b_num);
                            if(b_vtri <0)
                            {  
                              b_vtri=bang.Fi_TIM_ROW(se.b_dt_ma_kh,"ma",b_num);
                              if(b_vtri <0){
                              MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
                                       return 0;  }
                            }
                        } else
                        { MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:"+gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                       return 0; 
                        } 
                      } else
                      { MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                                    return 0;
                      }
                      }
               }
               break;
               case "ma_tinh":
                  // Any 3-character province code is rejected.
                  b_mtinh=b_dt.Rows[i]["ma_tinh"].ToString();
            if(b_mtinh.Length==3)
               {
                 MessageBox.Show("Mã tỉnh không hợp lệ");
                 return 0;
               }
               break;
            }
            // Empty cells are stored as "0" before the totals check. The row totals below are
            // rechecked after every column, so they run on partly defaulted data.
            if(b_dt.Rows[i][x].ToString()=="" || b_dt.Rows[i][x]==null)
            b_dt.Rows[i][x]="0";
            
               // kiem tra bpl

              double   b_kt=chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"] )+
                                   chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"])+
                                   chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
                       
           
                       b_kt=Math.Round(b_kt,4);
                       // Main plus extra charge plus surcharge must match tong_cuoc within 1 unit,
                       // which allows for the whole-unit rounding done in tong_cuoc1.
                       if(Math.Abs(b_kt-chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"]) ) >1)
                       {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " +  b_dt.Rows[i]["so_hieu"].ToString());
                         gr_lke.Rows[i].Activate();
                         return 0;
                       }
                       b_tcuoc   =b_kt+chuyen.OBJ_N(b_dt.Rows[i]["vat"]);
                      
                          if(ma_dvi=="610" || ma_dvi=="590") //
                          {
                          }else {
                            // Net plus VAT must match dthu within 1 unit, and this check applies
                            // only to VND.
                            if(Math.Abs(b_tcuoc-chuyen.OBJ_N(b_dt.Rows[i]["dthu"])) >1 & ma_nt.Text=="VND")
                         {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " +  b_dt.Rows[i]["so_hieu"].ToString());
                         gr_lke.Rows[i].Activate();
                         return 0;
                       }

                          }
                     if(Math.Abs(chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"])-chuyen.OBJ_N(b_dt.Rows[i]["dthu"]))>1  & 
                        ma_nt.Text=="VND"        )
                     {
                       MessageBox.Show("Lỗi không đồng bộ cước bill " +  b_dt.Rows[i]["so_hieu"].ToString());
                         gr_lke.Rows[i].Activate();
                         return 0;
                     }
          }
      }

  return 1;

}

}
}

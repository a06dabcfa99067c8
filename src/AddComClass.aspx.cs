/*
 * Adds or edits a top-level component category, following the same add/edit flow as the child
 * page. Edit mode loads the record through GetComChildSelect and renders a hidden Com field with
 * its ClassID. Inserts go through ComParentInsert, and updates go through ComClassUpdate. Both end
 * by sending the browser to ComClassManage.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.BLL;


public partial class manage_Component_AddComClass : CustomerPageAction
{
    //数据层初始化
    //**********************************************************
    B_ComClassManage bc=new B_ComClassManage();
    M_ComClassManage mc = new M_ComClassManage();
    //*********************************************************
    protected void Page_Load(object sender, EventArgs e)
    {
        B_Admin badmin = new B_Admin();
        // The login check runs on every request, postbacks included.
        badmin.CheckIsLogin();
        if (!Page.IsPostBack)
        {
            if (Request.QueryString["menu"] != null && Request.QueryString["menu"] == "edit")
            {
                Literal1.Text = "编辑分类组件";
                LblTitle.Text = "编辑分类组件";
                btnSave.Text = "修改分类组件";
                //绑定数据
                int id = DataConverter.CLng(Request.QueryString["id"]);
                // Looks the category up with the same single-record call the child page uses.
                mc = bc.GetComChildSelect(id);
                txt_Name.Text = mc.ClassTitle;
                txt_OrderNum.Text = mc.OrderNum.ToString();
                txt_Remark.Text = mc.explain;

                //添加隐藏控件，储存ID
                HiddenField hid = new HiddenField();
                hid.ID = "Com";
                hid.Value = mc.ClassID.ToString();
                form1.Controls.Add(hid);
            }
            else
            {
                Literal1.Text = "添加分类组件";
                // The default order number is the highest existing top-level number plus one, e.g.
                // 3 becomes 4.
                txt_OrderNum.Text = (bc.GetComManageMax() + 1).ToString();
            }
        }
    }
    /// <summary>
    /// 保存接口
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        //添加
        if (Request.Form["Com"] == null)
        {
            // No parent is required here, unlike the child page, since these records are saved
            // without a dropdown choice.
            if (txt_Name.Text != "" && txt_OrderNum.Text != "" && txt_Remark != null)
            {
                mc.ClassTitle = txt_Name.Text;
                // Non-numeric text throws FormatException here.
                mc.OrderNum =Convert.ToInt32(txt_OrderNum.Text);
                mc.explain = txt_Remark.Text;
            }
            else
            {
                Response.Write("<script>alert('请填写分类名称和排序号');</script>");
                return;
            }
            try
            {
                if (bc.ComParentInsert(mc))
                    Response.Write("<script>alert('添加成功');location.href='ComClassManage.aspx';</script>");
            }
            catch (Exception)
            {
                throw;
            }
        }
        else
        {
            //如果隐藏控件有数据传过来，则说明是修改，否则是添加组件
            int id = DataConverter.CLng(Request.Form["Com"]);
            // Reloads the stored record so fields not edited on this form keep their saved values.
            mc = bc.GetComChildSelect(id);
            mc.ClassTitle = txt_Name.Text;
            // Forces ParentID to 0 on every edit, whatever value was stored before.
            mc.ParentID = 0;
            mc.explain = txt_Remark.Text;
            mc.OrderNum = DataConverter.CLng(txt_OrderNum.Text);
            bc.ComClassUpdate(mc);

            ClientScript.RegisterStartupScript(this.GetType(), "script", "<script>alert('修改成功!');location.href='ComClassManage.aspx';</script>");
        }
    }
}

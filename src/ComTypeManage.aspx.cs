/*
 * Lists child components in Repeater1 from bc.GetComChild and handles deletion through
 * DeleteComChildCh. Deletion is triggered by menu=delete with a positive id in the query string,
 * and an alert is shown when it returns false. GetParentTitle looks a parent up by id so each row
 * can show its parent's title.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using System.Collections.Generic;
using EvreTix.Model;
using EvreTix.BLL;

public partial class manage_Component_ComTypeManage : CustomerPageAction
{
	//数据层初始化
	//****************************************
    private B_ComClassManage bc = new B_ComClassManage();
    private M_ComClassManage mc = new M_ComClassManage();
	//*****************************************

    protected void Page_Load(object sender, EventArgs e)
    {
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (!Page.IsPostBack)
        {
            //判断是否有删除情况
            if (Request.QueryString["menu"] != null && Request.QueryString["menu"] == "delete" && Request.QueryString["id"] != null )
            {
                int id = DataConverter.CLng(Request.QueryString["id"]);
                // Non-positive ids skip deletion but still show the list.
                if (id > 0)
                {
                    if (!bc.DeleteComChildCh(id))
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('操作失败');</script>");
                    }
                }
            }
            BindComManage();
        }
    }
    /// <summary>
    /// 绑定数据层方法
    /// </summary>
    public void BindComManage()
    {
        // Rebinding after the delete means the removed row no longer appears in the same response.
        List<M_ComClassManage> LC = bc.GetComChild();
        Repeater1.DataSource = LC;
        Repeater1.DataBind();
    }
    /// <summary>
    /// 获取父类标题
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public string GetParentTitle(int id)
    {
        // Stays null when no record matches, unlike the add/edit page's version, which falls back
        // to a fixed title.
        string ClassTitle=null;
        // Overwrites the shared mc field on every call; the method reads it only inside this call.
        mc = bc.GetComChildSelect(id);
        if (mc != null)
        {
            ClassTitle = mc.ClassTitle;
        }
        return ClassTitle;
    }
}

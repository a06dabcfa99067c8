/*
 * Accepts one file upload and saves it under the UploadFiles folder with a random name. Extensions
 * listed in scriptExts are refused. Page_Load keeps the fileID query value in ViewState.
 * Button1_Click runs UploadFile and writes script that puts the resulting path into the parent
 * window's input named txt plus fileID, then closes the window. An empty path is written when
 * nothing was saved.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;


public partial class manage_Flex_UserUpload : CustomerPageAction
{
    protected string myName = "";
    protected string userUrl = "UploadFiles";   //制定上传根目录
    /// <summary>
    /// Compared against the lower-cased extension, so ".ASPX" is refused as well.
    /// </summary>
    protected string[] scriptExts = { ".asp", ".asa", ".cer", ".cdx", ".aspx", ".ashx", ".asmx", ".rem", ".soap", ".svc", ".cshtml", ".vbhtml", ".shtml", ".shtm", ".stm", ".php", ".jsp", ".exe", ".dll" };   //服务器会执行的扩展名，不予上传
    protected void Page_Load(object sender, EventArgs e)
    {
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (!string.IsNullOrEmpty(Request.QueryString["fileID"]))
        {
            ViewState["fileID"] = Request.QueryString["fileID"];
        }
        else
        {
            // Stored as an empty string rather than left null, so Button1_Click can call ToString
            // on it.
            ViewState["fileID"] = "";
        }
    }
    /// <summary>
    /// 上传函数
    /// </summary>
    /// <returns></returns>
    public string UploadFile()
    {
        B_Admin badmin = new B_Admin();
        myName = badmin.GetAdminLogin().UserName;
        myName = "cut";
        string returnStr = "";
        HttpFileCollection hfc;
        hfc = HttpContext.Current.Request.Files;
        // Only the first posted file is ever handled; with none posted, the caller receives an
        // empty path.
        if (hfc.Count == 0)
        {
            return "";
        }
        // GetFileName drops any client-side directory part and keeps just the name and extension.
        returnStr = Path.GetFileName(hfc[0].FileName);
        string fileRndName = DataSecurity.MakeFileRndName();
        string myExt = Path.GetExtension(returnStr);
        // An empty file name is refused, while a name with no extension yields "" and passes the
        // check.
        if (returnStr != "" && Array.IndexOf(scriptExts, myExt.ToLower()) < 0)
        {
            // The target folder is the upload root plus the value myName holds at this point.
            // CreateInfo creates that folder when it is missing, so SaveAs has a directory to
            // write into.
            string filePath = HttpContext.Current.Request.MapPath("/" + userUrl + "/" + myName);
            CreateInfo("/" + userUrl + "/" + myName);
            // Only the extension of the original name is kept, e.g. "report.pdf" is saved as the
            // random name followed by ".pdf".
            hfc[0].SaveAs(filePath + "\\" + fileRndName + myExt);
        }
        else
        {
            return "";
        }
        //最后返回完整附件路径
        returnStr = "/" + userUrl + "/" + myName + "/" + fileRndName + myExt;
        return returnStr;
    }
    /// <summary>
    /// 创建目录
    /// </summary>
    /// <param name="paramName">文件名</param>
    public void CreateInfo(string paramName)
    {
        // Maps the site-relative path to a physical folder and creates it only when absent.
        string serverPath = Server.MapPath(paramName);
        if (!Directory.Exists(serverPath))
        {
            Directory.CreateDirectory(serverPath);
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        B_User buser = new B_User();
        myName = buser.GetLogin().UserName;
        string photoUrl = UploadFile();
        // JavaScriptStringEncode escapes quotes and similar characters so both values stay inside
        // their script string literals.
        Response.Write("<script>window.parent.document.getElementById('txt" + HttpUtility.JavaScriptStringEncode(ViewState["fileID"].ToString()) + "').value='" + HttpUtility.JavaScriptStringEncode(photoUrl) + "';window.close();</script>");
    }
}

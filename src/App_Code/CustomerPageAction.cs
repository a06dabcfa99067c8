using System;
using System.Web.UI;

/// <summary>
/// 后台页面基类
/// </summary>
public class CustomerPageAction : Page
{
}

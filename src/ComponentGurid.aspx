<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ComponentGurid.aspx.cs" Inherits="manage_Component_ComponentGurid" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>组件管理</title></head>
<body>
    <h2>组件管理</h2>
    <ul>
        <li><a href="ComClassManage.aspx">分类组件管理</a></li>
        <li><a href="AddComClass.aspx">添加分类组件</a></li>
        <li><a href="ComTypeManage.aspx">子类组件管理</a></li>
        <li><a href="AddComChild.aspx">添加子类组件</a></li>
    </ul>
</body>
</html>

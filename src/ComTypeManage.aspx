<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ComTypeManage.aspx.cs" Inherits="manage_Component_ComTypeManage" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>子类组件管理</title></head>
<body>
<form id="form1" runat="server">
    <h2>子类组件管理</h2>
    <p><a href="ComponentGurid.aspx">组件管理</a> | <a href="AddComChild.aspx">添加子类组件</a></p>
    <table border="1">
        <tr><th>ID</th><th>组件名称</th><th>所属分类</th><th>排序</th><th>说明</th><th>操作</th></tr>
        <asp:Repeater ID="Repeater1" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("ClassID") %></td><td><%# Eval("ClassTitle") %></td><td><%# GetParentTitle((int)Eval("ParentID")) %></td><td><%# Eval("OrderNum") %></td><td><%# Eval("explain") %></td>
                    <td><a href="AddComChild.aspx?menu=edit&id=<%# Eval("ClassID") %>">编辑</a>
                    <a href="ComTypeManage.aspx?menu=delete&id=<%# Eval("ClassID") %>">删除</a></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
</form>
</body>
</html>

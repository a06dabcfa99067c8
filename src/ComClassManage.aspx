<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ComClassManage.aspx.cs" Inherits="manage_Component_ComClassManage" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>分类组件管理</title></head>
<body>
<form id="form1" runat="server">
    <h2>分类组件管理</h2>
    <p><a href="ComponentGurid.aspx">组件管理</a> | <a href="AddComClass.aspx">添加分类组件</a></p>
    <table border="1">
        <tr><th>ID</th><th>分类名称</th><th>排序</th><th>说明</th><th>操作</th></tr>
        <asp:Repeater ID="Repeater1" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("ClassID") %></td><td><%# Eval("ClassTitle") %></td><td><%# Eval("OrderNum") %></td><td><%# Eval("explain") %></td>
                    <td><a href="AddComClass.aspx?menu=edit&id=<%# Eval("ClassID") %>">编辑</a>
                    <a href="ComClassManage.aspx?menu=delete&id=<%# Eval("ClassID") %>"<%# GetParentCount(Convert.ToInt32(Eval("ClassID"))) > 0 ? " onclick=\"return confirm('该分类下有子类组件，将一并删除，确定吗？');\"" : "" %>>删除</a></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
</form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Editor.aspx.cs" Inherits="myDataWebService.Configuration.Editor" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="asp" %>
<!DOCTYPE html>
<html>
<head>
    <title>myData web service configuration</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ToolkitScriptManager ID="ToolkitScriptManager2" runat="server" />
        <p>
            <asp:Label ID="Label1" runat="server" AssociatedControlID="configFilePath" Text="Global configuration file:" />
            <asp:TextBox ID="configFilePath" runat="server" Width="500px" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="configFilePath"
                ErrorMessage="The global configuration file is required." Display="None" />
            <asp:ValidatorCalloutExtender ID="RequiredFieldValidator1_ValidatorCalloutExtender" runat="server" TargetControlID="RequiredFieldValidator1" />
        </p>
        <div id="detailDiv" runat="server" visible="false">
            <p>Connection string: <asp:Label ID="connStringValue" runat="server" /></p>
            <p>Shared directory: <asp:Label ID="sharedDirectoryValue" runat="server" /></p>
        </div>
        <p>
            <asp:Button ID="Button2" runat="server" Text="Test" OnClick="testButton_Click" />
            <asp:Button ID="Button1" runat="server" Text="Save" OnClick="saveButton_Click" />
            <asp:Button ID="Button3" runat="server" Text="Update Database" OnClick="updateDBButton_Click" />
        </p>
    </form>
</body>
</html>

<%@ Control Language="C#" AutoEventWireup="false" Inherits="DotNetNuke.Modules.CashBook.Settings" %>

<%@ Application Codebehind="src/WebApi/Global.asax.cs" Inherits="WebApi.WebApiApplication" Language="C#" %>

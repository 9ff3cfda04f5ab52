<%@ Application Inherits="Social_Networking_EAD.MvcApplication" Language="C#" %>

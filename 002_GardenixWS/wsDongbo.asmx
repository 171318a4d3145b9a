<%@ WebService Language="C#" CodeBehind="src/wsDongbo.asmx.cs" Class="GardenixWS.wsDongbo" %>

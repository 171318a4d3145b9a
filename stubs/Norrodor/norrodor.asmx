<%-- Stand-in for the norrodor gateway (forwards shipments to courier partners): its class is in norrodor.cs, built into bin/Norrodor.dll. --%>
<%@ WebService Language="C#" Class="NorrodorStandIn.norrodor" %>

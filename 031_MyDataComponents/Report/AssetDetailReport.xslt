<?xml version="1.0" encoding="utf-8"?>
<!-- The asset detail report: the record's fields, tab by tab, as the asset detail report
     generator writes them (report/@name, report/@date, tab/@name, tab/column/@description). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>

  <xsl:template match="/report">
    <html>
      <head>
        <title><xsl:value-of select="@name"/> asset detail report</title>
        <link rel="stylesheet" type="text/css" href="report.css"/>
      </head>
      <body>
        <img class="logo" src="report.logo.jpg" alt=""/>
        <h1><xsl:value-of select="@name"/></h1>
        <p class="date"><xsl:value-of select="@date"/></p>
        <xsl:apply-templates select="tab[column]"/>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="tab">
    <h2><xsl:value-of select="@name"/></h2>
    <table>
      <xsl:for-each select="column">
        <tr>
          <th><xsl:value-of select="@description"/></th>
          <td><xsl:value-of select="."/></td>
        </tr>
      </xsl:for-each>
    </table>
  </xsl:template>
</xsl:stylesheet>

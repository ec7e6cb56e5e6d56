<?xml version="1.0"?>
<!-- Stand-in Sandcastle transform: gives each api the file name of its page, made from its id. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:template match="@*|node()">
    <xsl:copy><xsl:apply-templates select="@*|node()" /></xsl:copy>
  </xsl:template>
  <xsl:template match="api">
    <xsl:copy>
      <xsl:apply-templates select="@*|node()" />
      <file name="{translate(@id, ':.`', '___')}" />
    </xsl:copy>
  </xsl:template>
</xsl:stylesheet>

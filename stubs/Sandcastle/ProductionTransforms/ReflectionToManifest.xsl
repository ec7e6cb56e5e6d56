<?xml version="1.0"?>
<!-- Stand-in Sandcastle transform: one topic per api. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:template match="/">
    <topics>
      <xsl:for-each select="/reflection/apis/api">
        <topic id="{@id}" />
      </xsl:for-each>
    </topics>
  </xsl:template>
</xsl:stylesheet>

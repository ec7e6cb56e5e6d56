<?xml version="1.0"?>
<!-- Stand-in Sandcastle transform: the help contents (.hhc), one entry per api, pages in $html. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" />
  <xsl:param name="html" select="'html'" />
  <xsl:template match="/">
    <html><body><ul>
      <xsl:for-each select="/reflection/apis/api">
        <li><object type="text/sitemap">
          <param name="Name" value="{apidata/@name}" />
          <param name="Local" value="{$html}\{file/@name}.htm" />
        </object></li>
      </xsl:for-each>
    </ul></body></html>
  </xsl:template>
</xsl:stylesheet>

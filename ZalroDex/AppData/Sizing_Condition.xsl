<?xml version="1.0" encoding="utf-8"?>
<!-- Sizing report: Sizing Condition. Turns the table written by VirtAppXMLFunction (one element per row, one child element
     per column) into an HTML table. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>
  <xsl:template match="/">
    <html>
      <head><title>Sizing Condition</title></head>
      <body>
        <h1>Sizing Condition</h1>
        <table border="1" cellspacing="0" cellpadding="2">
          <tr>
            <xsl:for-each select="/*/*[1]/*">
              <th><xsl:value-of select="local-name()"/></th>
            </xsl:for-each>
          </tr>
          <xsl:for-each select="/*/*[*]">
            <tr>
              <xsl:for-each select="*">
                <td><xsl:value-of select="."/></td>
              </xsl:for-each>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>

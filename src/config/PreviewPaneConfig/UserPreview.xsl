<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <!-- A user's preview. The UserPreview.* texts are label keys, replaced by their localized text before the transform. -->
  <xsl:output method="html" />
  <xsl:template match="/">
    <html>
      <body>
        <table>
          <tr><th>UserPreview.FullName</th><td><xsl:value-of select="NewDataSet/User/FULLNAME" /></td></tr>
          <tr><th>UserPreview.JobTitle</th><td><xsl:value-of select="NewDataSet/User/TITLE" /></td></tr>
          <tr><th>UserPreview.Phone</th><td><xsl:value-of select="NewDataSet/User/PHONE" /></td></tr>
          <tr><th>UserPreview.Email</th><td><xsl:value-of select="NewDataSet/User/EMAILADDR" /></td></tr>
          <tr><th>UserPreview.DepartmentName</th><td><xsl:value-of select="NewDataSet/Department/NAME" /></td></tr>
          <tr><th>UserPreview.DepartmentNumber</th><td><xsl:value-of select="NewDataSet/Department/DEPT_NUM" /></td></tr>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>

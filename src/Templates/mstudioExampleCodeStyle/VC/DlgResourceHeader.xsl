<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:include href="Params.xsl"/>
<xsl:template match="/">#define IDD_<xsl:value-of select="$ClassName"/>_DLG 3000
#define IDC_<xsl:value-of select="$ClassName"/>_START 3001
#define IDC_<xsl:value-of select="$ClassName"/>_STOP 3002
</xsl:template>
</xsl:stylesheet>

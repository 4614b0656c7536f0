<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:include href="Params.xsl"/>
<xsl:template match="/">#include "<xsl:value-of select="$HeaderFile"/>DlgResource.h"
#include "afxres.h"

IDD_<xsl:value-of select="$ClassName"/>_DLG DIALOGEX 0, 0, 220, 70
STYLE DS_MODALFRAME | WS_POPUP | WS_CAPTION | WS_SYSMENU
CAPTION "<xsl:value-of select="$ClassName"/>"
BEGIN
    LTEXT "Channels: <xsl:value-of select="$channel"/>", IDC_STATIC, 7, 7, 206, 30
    PUSHBUTTON "Start", IDC_<xsl:value-of select="$ClassName"/>_START, 7, 49, 50, 14
    PUSHBUTTON "Stop", IDC_<xsl:value-of select="$ClassName"/>_STOP, 63, 49, 50, 14
    DEFPUSHBUTTON "Close", IDOK, 163, 49, 50, 14
END
</xsl:template>
</xsl:stylesheet>

<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:include href="Params.xsl"/>
<xsl:template match="/">#pragma once
#include "<xsl:value-of select="$HeaderFile"/>.h"
#include "<xsl:value-of select="$HeaderFile"/>DlgResource.h"

// Dialog that starts and stops the task of <xsl:value-of select="$ClassName"/>.
class <xsl:value-of select="$ClassName"/>Dlg : public CDialog
{
public:
    <xsl:value-of select="$ClassName"/>Dlg(CWnd* parent = NULL) : CDialog(IDD_<xsl:value-of select="$ClassName"/>_DLG, parent) {}

protected:
    afx_msg void OnStart();
    afx_msg void OnStop();
    DECLARE_MESSAGE_MAP()

private:
    <xsl:value-of select="$ClassName"/> m_code;
};
</xsl:template>
</xsl:stylesheet>

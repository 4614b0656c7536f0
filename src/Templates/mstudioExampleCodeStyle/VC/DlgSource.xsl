<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:include href="Params.xsl"/>
<xsl:template match="/">#include "stdafx.h"
#include "<xsl:value-of select="$HeaderFile"/>Dlg.h"

BEGIN_MESSAGE_MAP(<xsl:value-of select="$ClassName"/>Dlg, CDialog)
    ON_BN_CLICKED(IDC_<xsl:value-of select="$ClassName"/>_START, OnStart)
    ON_BN_CLICKED(IDC_<xsl:value-of select="$ClassName"/>_STOP, OnStop)
END_MESSAGE_MAP()

void <xsl:value-of select="$ClassName"/>Dlg::OnStart()
{
    m_code.Start();
}

void <xsl:value-of select="$ClassName"/>Dlg::OnStop()
{
    m_code.Stop();
}
</xsl:template>
</xsl:stylesheet>

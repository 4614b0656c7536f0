<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:include href="Params.xsl"/>
<xsl:template match="/">#include "stdafx.h"
#include "<xsl:value-of select="$HeaderFile"/>.h"

const char* <xsl:value-of select="$ClassName"/>::Channels = "<xsl:value-of select="$channel"/>";

<xsl:value-of select="$ClassName"/>::<xsl:value-of select="$ClassName"/>()
    : m_task(new <xsl:value-of select="$DAQmxTaskName"/>(<xsl:value-of select="$DAQmxConstructorArg"/>))
{
}

<xsl:value-of select="$ClassName"/>::~<xsl:value-of select="$ClassName"/>()
{
    delete m_task;
}

void <xsl:value-of select="$ClassName"/>::Start()
{
    m_task->Start();
}

void <xsl:value-of select="$ClassName"/>::Stop()
{
    m_task->Stop();
}
</xsl:template>
</xsl:stylesheet>

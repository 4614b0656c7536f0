<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:include href="Params.xsl"/>
<xsl:template match="/">#pragma once
<xsl:value-of select="$IncludeDAQmxTaskNameHeader"/>

// Runs the DAQmx task <xsl:value-of select="$DAQmxTaskName"/>.
class <xsl:value-of select="$ClassName"/>
{
public:
    static const char* Channels;

    <xsl:value-of select="$ClassName"/>();
    ~<xsl:value-of select="$ClassName"/>();
    void Start();
    void Stop();

private:
    <xsl:value-of select="$DAQmxTaskName"/>* m_task;
};
</xsl:template>
</xsl:stylesheet>

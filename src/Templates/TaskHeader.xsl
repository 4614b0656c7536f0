<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:output method="text"/>
<xsl:param name="ClassName"/>
<xsl:template match="/">#pragma once

// The DAQmx task that the task file of the same name configures.
class <xsl:value-of select="$ClassName"/> : public CNiDAQmxTask
{
public:
    <xsl:value-of select="$ClassName"/>();
};
</xsl:template>
</xsl:stylesheet>

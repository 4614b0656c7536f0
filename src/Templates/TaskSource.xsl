<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:output method="text"/>
<xsl:param name="ClassName"/>
<xsl:param name="HeaderFile"/>
<xsl:template match="/">#include "stdafx.h"
#include "<xsl:value-of select="$HeaderFile"/>"

<xsl:value-of select="$ClassName"/>::<xsl:value-of select="$ClassName"/>()
{
}
</xsl:template>
</xsl:stylesheet>

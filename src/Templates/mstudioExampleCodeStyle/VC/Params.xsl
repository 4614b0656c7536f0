<?xml version="1.0" encoding="utf-8"?>
<!-- The parameters of the user-code templates; "channel" is the task's channels. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:output method="text"/>
<xsl:param name="ClassName"/>
<xsl:param name="DAQmxTaskName"/>
<xsl:param name="DAQmxConstructorArg"/>
<xsl:param name="HeaderFile"/>
<xsl:param name="IncludeDAQmxTaskNameHeader"/>
<xsl:param name="channel"/>
</xsl:stylesheet>

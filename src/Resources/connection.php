<?PHP
//Module : None
//Created by : Quatevik Lib JsPhp
//Filename : connection.php
//Description : The server settings and the connection that the generated classes use

//Our server settings : set them for your server
//"MYSQL" for MySQL or MariaDB (Elnevik_Connection.php), "PGSQL" for PostgreSQL (Elnevik_Connection_PGSQL.php)
$sServerType = "MYSQL";
$sServerHost = "localhost";
//0 : the server's default port
$nServerPort = 0;
$sServerDatabase = "";
$sServerUser = "";
$sServerPassword = "";

//Our connection
if($sServerType == "PGSQL"){
	include_once "Elnevik_Connection_PGSQL.php";
	$GLOBALS["oConnection"] = new Elnevik_Connection_PGSQL($sServerHost, $nServerPort, $sServerDatabase, $sServerUser, $sServerPassword);
}
else{
	include_once "Elnevik_Connection.php";
	$GLOBALS["oConnection"] = new Elnevik_Connection($sServerHost, $nServerPort, $sServerDatabase, $sServerUser, $sServerPassword);
}

///[FUNCTION][Quotes]Function to write a value as an SQL string literal
///[PARAMETER][unknown][$value]Our value
///[RETURNS]string, the value between single quotes, each quote doubled
function Quotes($value){
	return "'" . str_replace("'", "''", strval($value)) . "'";
}

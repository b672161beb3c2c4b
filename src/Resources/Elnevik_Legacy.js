//Module : None
//Created by : Quatevik Lib JsPhp
//Filename : Elnevik_Legacy.js
//Description : The legacy helper that the generated classes call

///[FUNCTION][legacy]Function to copy the members of a source into a target
///[PARAMETER][object][oTarget]The object receiving the members
///[PARAMETER][object][oSource]The object giving the members
///[PARAMETER][boolean][bAll]true to also copy the members the target does not have yet
///[RETURNS]boolean, true if done
function legacy(oTarget, oSource, bAll){
	for(var sKey in oSource){
		//Only our own members, and the new ones only when asked
		if(oSource.hasOwnProperty(sKey) && (bAll || oTarget.hasOwnProperty(sKey)))
			oTarget[sKey] = oSource[sKey];
	}
	//Return the job !
	return true;
};

Game = {}

function Game.ShareCallBack(args)
    print("Game.ShareCallBack " .. args)
end

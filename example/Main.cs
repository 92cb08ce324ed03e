#:project ../src/GameCtrl.csproj
// Does the engine's part: starts the component once, then runs a few frames.
GameCtrl gameCtrl = new GameCtrl();
gameCtrl.Start();
for (int frame = 0; frame < 3; frame++)
{
    gameCtrl.Update();
}

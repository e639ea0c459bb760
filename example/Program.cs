// Plays Unity's part: loads the scene, then runs one frame for each line of standard input and prints what the screen shows.
Scene scene = new Scene();
string line;
// ReadLine gives null at end of input, which ends the run.
while ((line = System.Console.ReadLine()) != null)
{
    scene.Frame(line);
    System.Console.WriteLine(scene);
}

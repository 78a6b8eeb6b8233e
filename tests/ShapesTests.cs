/*
 * Checks the shape classes without a form: collision tests between a bullet and enemies, and
 * single Move steps near the field edges, where each shape must reverse. Shapes are built with a
 * null image, which these methods do not need.
 */
using System.Drawing;
using Xunit;

namespace ShootingUpGame.Tests
{
    public class ShapesTests
    {
        [Fact]
        public void NearMeasuresTheGapBetweenTheCirclesAndAccMeansTouching()
        {
            Shapes bullet = new Bullet(1, new Point(0, 0), null, 0, 0, 0, 0);
            // The same bird counts as near with a limit of 10 but not 9, so the measured gap lies
            // between those values.
            Assert.True(bullet.Near(new Bird(1, 4, new Point(10, 7), null, true, 100, 0, 0, 0, 0), 10));
            Assert.False(bullet.Near(new Bird(1, 4, new Point(10, 7), null, true, 100, 0, 0, 0, 0), 9));
            // Moving the bird from x 3 to x 2 turns a miss into a hit.
            Assert.False(bullet.Acc(new Bird(1, 4, new Point(3, 1), null, true, 100, 0, 0, 0, 0)));
            Assert.True(bullet.Acc(new Bird(1, 4, new Point(2, 1), null, true, 100, 0, 0, 0, 0)));
            // A UFO drawn 40 wide from (100, 100): a bullet in the empty space right of it and below
            // misses.
            UFO ufo = new UFO(1, 40, 30, new Point(100, 100), null, 70, 1, 0, 0, 0, 0);
            Assert.False(new Bullet(1, new Point(150, 140), null, 0, 0, 0, 0).Acc(ufo));
            // A point well inside the drawn body does hit.
            Assert.True(new Bullet(1, new Point(118, 118), null, 0, 0, 0, 0).Acc(ufo));
        }

        [Fact]
        public void BirdTurnsAtItsEdges()
        {
            Bird bird = new Bird(2, 30, new Point(50, 30), null, true, 100, 10, 100, 0, 0);
            bird.Move();
            // A bird heading right moves 2, its speed.
            Assert.Equal(52, bird.START.X);
            bird = new Bird(2, 30, new Point(70, 30), null, true, 100, 10, 100, 0, 0);
            bird.Move();
            // From x 70 it steps back by 2, and from x 9 heading left it steps right by 2, so each
            // edge reverses it within the same move.
            Assert.Equal(68, bird.START.X);
            bird = new Bird(2, 30, new Point(9, 30), null, false, 100, 10, 100, 0, 0);
            bird.Move();
            Assert.Equal(11, bird.START.X);
        }

        [Fact]
        public void UfoTurnsAtItsEdgesAndCorners()
        {
            UFO ufo = new UFO(2, 40, 30, new Point(50, 50), null, 70, 2, 5, 100, 10, 200);
            ufo.Move();
            // A UFO moves by its speed on both axes; direction 2 takes it up and left.
            Assert.Equal(new Point(48, 48), ufo.START);
            ufo = new UFO(2, 40, 30, new Point(101, 9), null, 70, 1, 5, 100, 10, 200);
            ufo.Move();
            // Near a corner both axes can reverse at once, as (101, 9) becoming (99, 11) shows.
            Assert.Equal(new Point(99, 11), ufo.START);
            ufo = new UFO(2, 40, 30, new Point(4, 201), null, 70, 3, 5, 100, 10, 200);
            ufo.Move();
            Assert.Equal(new Point(6, 199), ufo.START);
        }

        [Fact]
        public void AirplaneTurnsAtItsEdgesAndCorners()
        {
            Airplane plane = new Airplane(1, 50, 50, new Point(100, 100), null, 50, 1, 0, 0, 0, 0);
            plane.Move();
            // An airplane's steps are unequal: with speed 1 it moves 2 across and 1 down.
            Assert.Equal(new Point(102, 101), plane.START);
            plane = new Airplane(1, 50, 50, new Point(711, 14), null, 50, 2, 0, 0, 0, 0);
            plane.Move();
            // Near the edges the signs change, giving -2 and +1 here and +2 and -1 in the next
            // case.
            Assert.Equal(new Point(709, 15), plane.START);
            plane = new Airplane(1, 50, 50, new Point(19, 301), null, 50, 4, 0, 0, 0, 0);
            plane.Move();
            Assert.Equal(new Point(21, 300), plane.START);
        }

        [Fact]
        public void BulletRisesThreeWhateverItsSpeed()
        {
            Bullet bullet = new Bullet(5, new Point(10, 100), null, 0, 0, 0, 0);
            bullet.Move();
            // Speed 5 is ignored: the bullet moves 3 up and keeps its x.
            Assert.Equal(new Point(10, 97), bullet.START);
        }
    }
}

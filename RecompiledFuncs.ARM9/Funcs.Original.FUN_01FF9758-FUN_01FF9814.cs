/*
 * Seven ARM9 routines run as C# over a shared RecompContext. Each keeps register state in ctx,
 * charges cycles to Scheduler.Cycles, and lets Recomp.HandleEvents run at a block start once the
 * count reaches Scheduler.NextEvent. Six are memory loops: halfword fill, halfword copy, word
 * fill, word copy, a word copy whose destination never advances, and a fill that stores eight
 * words per pass before finishing word by word. FUN_01FF9758 polls a word at 0x040001B0 plus an
 * offset derived from R0 until bit 31 clears, calls FUN_01FF96C0 with arguments it builds, then
 * polls again. Every routine accepts a pending resume at its listed block addresses. On exit each
 * one returns when the target matches the entry R14, restarts at its own block addresses, throws
 * for other addresses inside its range, and otherwise hands off through IndirectJump and TailJump.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
	public static unsafe partial class Funcs
	{
		public static partial class Original
		{
			// Address: 0x01ff9758
			public static void FUN_01FF9758(RecompContext ctx)
			{
				Recomp.NoteEntry( 0x01FF9758 );
				// The entry return address with its Thumb bit cleared; the exit compares the
				// popped target against it to tell a plain return from a jump elsewhere.
				uint savedReturn = ctx.R14 & ~1u;

				// On a pending resume, control enters at the first matching block label and skips
				// the entry push, so the stack frame and registers must already be as that block
				// expects.
				if ( Recomp.HasPendingResume ) {
					if ( Recomp.TakePendingResume( 0x01FF976E ) ) {
						goto L_01ff976e;
					}
					if ( Recomp.TakePendingResume( 0x01FF9784 ) ) {
						goto L_01ff9784;
					}
					if ( Recomp.TakePendingResume( 0x01FF9786 ) ) {
						goto L_01ff9786;
					}
					if ( Recomp.TakePendingResume( 0x01FF978C ) ) {
						goto L_01ff978c;
					}
				}

				// Cycles are charged before each block, and HandleEvents runs once the count
				// reaches NextEvent, receiving the block address.
				Scheduler.Cycles += 4;

				Recomp.NoteBlock( ctx, 0x01FF9758 );
				if ( Scheduler.Cycles >= Scheduler.NextEvent ) {
					Recomp.HandleEvents( ctx, 0x01FF9758 );
				}

				// Pushes R3–R6 and R14 as five words below SP, lowest register at the lowest
				// address; SequentialSaving's result is then subtracted from the cycle count.
				uint sp = ctx.R13;
				uint sp_0020 = sp - 20;
				Memory.Write32( sp_0020, ctx.R3 );
				Memory.Write32( sp_0020 + 4, ctx.R4 );
				Memory.Write32( sp_0020 + 8, ctx.R5 );
				Memory.Write32( sp_0020 + 12, ctx.R6 );
				Memory.Write32( sp_0020 + 16, ctx.R14 );

				Scheduler.Cycles -= CPUTiming.SequentialSaving( sp_0020, 5, true );

				ctx.R13 = sp - 20;
				// One extra word is reserved below the saved registers; it is set to zero before
				// the call and dropped at exit by the +4 before the pop.
				ctx.R13 -= 4;
				// R3 becomes R2 with flags set as by an add of zero; when R2 is zero nothing is
				// polled or called and control goes straight to the exit pop.
				ulong uVar2 = ( uint )( ctx.R2 + 0 );
				ctx.N = ( int )( uVar2 & 0xffffffff ) < 0;
				ctx.Z = ( ( uVar2 & 0xffffffff ) == 0 );
				ctx.C = ( ( uVar2 & 0x100000000 ) != 0 );
				ctx.V = (( int ) ( ( ( ulong ) ctx.R2 ^ ( uVar2 & 0xffffffff ) ) & ( ( ulong ) 0 ^ ( uVar2 & 0xffffffff ) ) ) < 0);
				ctx.R3 = ( uint )uVar2;
				if ( ctx.Z ) {
					Scheduler.Cycles += 2;
					goto L_01ff978c;
				}

				Scheduler.Cycles += 8;

				// R2 = R0*3 + 2 and R5 = that times 4, the byte offset polled below; for R0 = 1
				// this gives 5 and 20, so the polled address is 0x040001C4.
				ctx.R2 = ctx.R0 << 1;
				ctx.R2 = ctx.R0 + ctx.R2;
				ulong uVar3 = ( uint )( ctx.R2 + 2 );
				ctx.V = (( int ) ( ( ( ulong ) ctx.R2 ^ uVar3 ) & ( 2 ^ uVar3 ) ) < 0);
				ctx.R2 = ( uint ) uVar3;
				ctx.R5 = ctx.R2 << 2;
				// R2 becomes 2 << 30 = 0x80000000, the mask for bit 31 in the poll.
				ctx.R2 = 0x00000002;
				ctx.R4 = 0x040001b0;
				ctx.R2 = ctx.R2 << 30;
			L_01ff976e:
				Scheduler.Cycles += 3;

				Recomp.NoteBlock( ctx, 0x01FF976E );
				if ( Scheduler.Cycles >= Scheduler.NextEvent ) {
					Recomp.HandleEvents( ctx, 0x01FF976E );
				}

				// Spins until the word at R4+R5 has bit 31 clear; each pass charges cycles and may
				// run events between reads.
				ctx.R6 = Loads.Word( ctx.R5 + ctx.R4 );
				ulong uVar4 = ( uint )( ctx.R6 & ( uint ) ( ulong ) ctx.R2 );
				ctx.Z = ( ( uVar4 & 0xffffffff ) == 0 );
				if ( !ctx.Z ) {
					Scheduler.Cycles += 2;
					goto L_01ff976e;
				}

				Scheduler.Cycles += 10;

				// The reserved stack word is cleared, R3 (the entry R2) is shifted right by 2 and
				// ORed with 0xBC400000, and R2 is set to 0x04000400 before calling FUN_01FF96C0;
				// for R2 = 64 on entry, R3 becomes 0xBC400010.
				ctx.R2 = 0x00000000;
				Memory.Write32( ctx.R13, ctx.R2 );
				ctx.R6 = 0xbc400000;
				ulong uVar7 = ( uint )( ctx.R3 >> 2 );
				ctx.C = ( ( ctx.R3 & 2 ) != 0 );
				ctx.R3 = ( uint ) uVar7;
				ctx.R2 = 0x04000400;
				ulong uVar8 = ( uint )( ctx.R3 | ( uint ) ( ulong ) ctx.R6 );
				ctx.N = ( int ) ( uVar8 & 0xffffffff ) < 0;
				ctx.Z = ( ( uVar8 & 0xffffffff ) == 0 );
				ctx.R3 = ( uint ) uVar8;

				Scheduler.Cycles += 2;

				// R14 is set to the Thumb address 0x01FF9785 so the callee's return lands on the
				// next block.
				ctx.R14 = 0x01ff9785;
				Recomp.PushActiveCall( 0x01FF9784 );
				Funcs.FUN_01FF96C0( ctx );
				Recomp.PopActiveCall();
				// If the callee leaves an unwind in progress that cannot resume at 0x01FF9784,
				// this method returns without popping its frame.
				if ( Recomp.IsUnwinding && !Recomp.TryResumeAt( 0x01FF9784 ) ) {
					return;
				}
			L_01ff9784:
				Scheduler.Cycles += 1;

				// With R6 = 0xBC400000 as set before the call, R0 = R6 << 9 = 0x80000000, again
				// the bit-31 mask; C takes bit 23 of R6, which is clear in that value.
				ulong uVar1 = ( uint )( ( uint ) ( ulong ) ctx.R6 << 9 );
				ctx.C = ( ( ctx.R6 & 0x00800000 ) != 0 );
				ctx.R0 = ( uint ) uVar1;
			L_01ff9786:
				Scheduler.Cycles += 3;

				Recomp.NoteBlock( ctx, 0x01FF9786 );
				if ( Scheduler.Cycles >= Scheduler.NextEvent ) {
					Recomp.HandleEvents( ctx, 0x01FF9786 );
				}

				// Second poll of the same word, reloaded from R4+R5 each pass, until bit 31 is
				// clear.
				ctx.R1 = Loads.Word( ctx.R5 + ctx.R4 );
				ulong uVar5 = ( uint )( ctx.R1 & ( uint ) ( ulong ) ctx.R0 );
				ctx.N = ( int ) ( uVar5 & 0xffffffff ) < 0;
				ctx.Z = ( ( uVar5 & 0xffffffff ) == 0 );
				if ( !ctx.Z ) {
					Scheduler.Cycles += 2;
					goto L_01ff9786;
				}
			L_01ff978c:
				uint uVar12;
				// The loop is only a restart point for the goto; each path leaves it by break,
				// goto or exception on its first pass.
				while ( true ) {
					Scheduler.Cycles += 3;

					// Drops the reserved word, then pops R3–R6 and the saved return address from
					// the five words above it, leaving SP at its entry value.
					ulong uVar10 = ( uint )( ctx.R13 + 4 );
					ctx.R13 = ( uint ) uVar10;
					uint sp_0024 = ( uint )uVar10;
					uint popBase = sp_0024;
					ctx.R3 = Memory.Read32( popBase );
					ctx.R4 = Memory.Read32( popBase + 4 );
					ctx.R5 = Memory.Read32( popBase + 8 );
					ctx.R6 = Memory.Read32( popBase + 12 );
					uVar12 = Memory.Read32( popBase + 16 );
					Scheduler.Cycles -= CPUTiming.SequentialSaving( popBase, 5, false );

					ctx.R13 = sp_0024 + 20;
					// Branch cycles are charged according to the target's Thumb bit.
					Scheduler.Cycles += CPUTiming.JumpCycles( uVar12, ( uVar12 & 0x1 ) != 0 );

					// A target equal to the entry R14 is a normal return; this method's own block
					// addresses restart there, other targets inside 0x01FF975A–0x01FF979B throw a
					// JumpError, and anything else continues through IndirectJump then TailJump.
					if ( ( uVar12 & ~1 ) == ( savedReturn & ~1 ) ) {
						goto L_01ff981c;
					}

					switch ( uVar12 & ~1 ) {
						case 0x01ff976e: goto L_01ff976e;
						case 0x01ff9786: goto L_01ff9786;
						case 0x01ff978c: goto L_01ff978c;
						default: {
							if ( ( uVar12 & ~1 ) >= 0x01ff975a && ( uVar12 & ~1 ) < 0x01ff979c ) {
								throw LibRecomp.ARM9.Recomp.JumpError( "FUN_01FF9758", 0x01ff978e, uVar12 );
							}

							uint savedReturn_2 = ctx.R14;
							Recomp.IndirectJump( ctx, uVar12 );
							Recomp.TailJump( ctx, savedReturn_2, savedReturn );
							break;
						}
					}
					break;
				}
			// CPSR bit 5, the Thumb state bit, takes bit 0 of the return address.
			L_01ff981c:
				ctx.WriteCPSR( ( ctx.CPSR & ~0x20u ) | ( ( uVar12 & 1u ) << 5 ), 0xFF );
			}

			// Address: 0x01ff979c
			public static void FUN_01FF979C(RecompContext ctx)
			{
				Recomp.NoteEntry( 0x01FF979C );
				uint savedReturn = ctx.R14 & ~1u;

				// Without a pending resume at 0x01FF97A0, R3 starts at zero as the byte offset; on
				// resume R3 keeps whatever the context holds.
				if ( !Recomp.HasPendingResume || !Recomp.TakePendingResume( 0x01FF97A0 ) ) {
					Scheduler.Cycles += 1;

					Recomp.NoteBlock( ctx, 0x01FF979C );
					if ( Scheduler.Cycles >= Scheduler.NextEvent ) {
						Recomp.HandleEvents( ctx, 0x01FF979C );
					}

					ctx.R3 = 0x00000000;
				}
				while ( true ) {
					Scheduler.Cycles += 4;

					Recomp.NoteBlock( ctx, 0x01FF97A0 );
					if ( Scheduler.Cycles >= Scheduler.NextEvent ) {
						Recomp.HandleEvents( ctx, 0x01FF97A0 );
					}

					// Signed compare of R3 with R2; N != V means R3 < R2, so halfwords are stored
					// while the offset is below the count.
					ulong a = ( ulong )ctx.R3;
					ulong b = ( ulong )ctx.R2;
					ulong uVar1 = ( uint )( a - b );
					ctx.N = ( int )( uVar1 & 0xffffffff ) < 0;
					ctx.Z = ( ( uVar1 & 0xffffffff ) == 0 );
					ctx.C = ( a >= b );
					ctx.V = ( int )( ( a ^ b ) & ( a ^ uVar1 ) ) < 0;
					if ( ctx.N != ctx.V ) {
						// Stores the low 16 bits of R0 at R1+R3 and advances by 2; for R2 = 6 the
						// stores land at R1, R1+2 and R1+4, and a zero or negative R2 stores
						// nothing. An odd R2 such as 5 also gives three stores, since offset 4 is
						// still below 5.
						Memory.Write16( ctx.R1 + ctx.R3, ( ushort )ctx.R0 );
					}

					if ( ctx.N != ctx.V ) {
						ctx.R3 = ctx.R3 + 2;
					}

					if ( ctx.N != ctx.V ) {
						Scheduler.Cycles += 2;
						continue;
					}

					Scheduler.Cycles += 1;

					// Returns through R14 as it is now; no stack is touched, so the exit test uses
					// the live link register.
					uint uVar3 = ctx.R14;
					Scheduler.Cycles += CPUTiming.JumpCycles( uVar3, ( uVar3 & 0x1 ) != 0 );
					if ( ( uVar3 & ~1 ) == ( savedReturn & ~1 ) ) {
						break;
					}

					switch ( uVar3 & ~1 ) {
						case 0x01ff97a0: continue;
						default: {
							if ( ( uVar3 & ~1 ) >= 0x01ff979e && ( uVar3 & ~1 ) < 0x01ff97b4 ) {
								throw LibRecomp.ARM9.Recomp.JumpError( "FUN_01FF979C", 0x01ff97b0, uVar3 );
							}

							uint savedReturn_2 = ctx.R14;
							Recomp.IndirectJump( ctx, uVar3 );
							Recomp.TailJump( ctx, savedReturn_2, savedReturn );
							break;
						}
					}
					break;
				}
				// Unlike FUN_01FF9758, the Thumb bit here comes from the live R14 rather than a
				// popped value.
				ctx.WriteCPSR( ( ctx.CPSR & ~0x20u ) | ( ( ctx.R14 & 1u ) << 5 ), 0xFF );
			}

			// Address: 0x01ff97b4
			public static void FUN_01FF97B4(RecompContext ctx)
			{
				Recomp.NoteEntry( 0x01FF97B4 );
				uint savedReturn = ctx.R14 & ~1u;

				if ( !Recomp.HasPendingResume || !Recomp.TakePendingResume( 0x01FF97B8 ) ) {
					Scheduler.Cycles += 1;

					Recomp.NoteBlock( ctx, 0x01FF97B4 );
					if ( Scheduler.Cycles >= Scheduler.NextEvent ) {
						Recomp.HandleEvents( ctx, 0x01FF97B4 );
					}

					// R12 is the shared byte offset into the source R0 and the destination R1.
					ctx.R12 = 0x00000000;
				}
				while ( true ) {
					Scheduler.Cycles += 5;

					Recomp.NoteBlock( ctx, 0x01FF97B8 );
					if ( Scheduler.Cycles >= Scheduler.NextEvent ) {
						Recomp.HandleEvents( ctx, 0x01FF97B8 );
					}

					// The signed test R12 < R2 guards all three steps, so each pass copies one
					// halfword; for R2 = 4 it copies offsets 0 and 2.
					ulong a = ( ulong )ctx.R12;
					ulong b = ( ulong )ctx.R2;
					ulong uVar1 = ( uint )( a - b );
					ctx.N = ( int )( uVar1 & 0xffffffff ) < 0;
					ctx.Z = ( ( uVar1 & 0xffffffff ) == 0 );
					ctx.C = ( a >= b );
					ctx.V = ( int )( ( a ^ b ) & ( a ^ uVar1 ) ) < 0;
					if ( ctx.N != ctx.V ) {
						// R3 carries the halfword from source to destination and still holds the
						// last value copied after return.
						ctx.R3 = Loads.Halfword( ctx.R0 + ctx.R12 );
					}
					if ( ctx.N != ctx.V ) {
						Memory.Write16( ctx.R1 + ctx.R12, ( ushort )ctx.R3 );
					}

					if ( ctx.N != ctx.V ) {
						ctx.R12 = ctx.R12 + 2;
					}

					if ( ctx.N != ctx.V ) {
						Scheduler.Cycles += 2;
						continue;
					}

					Scheduler.Cycles += 1;

					uint uVar4 = ctx.R14;
					Scheduler.Cycles += CPUTiming.JumpCycles( uVar4, ( uVar4 & 0x1 ) != 0 );
					if ( ( uVar4 & ~1 ) == ( savedReturn & ~1 ) ) {
						break;
					}

					switch ( uVar4 & ~1 ) {
						case 0x01ff97b8: continue;
						default: {
							if ( ( uVar4 & ~1 ) >= 0x01ff97b6 && ( uVar4 & ~1 ) < 0x01ff97d0 ) {
								throw LibRecomp.ARM9.Recomp.JumpError( "FUN_01FF97B4", 0x01ff97cc, uVar4 );
							}

							uint savedReturn_2 = ctx.R14;
							Recomp.IndirectJump( ctx, uVar4 );
							Recomp.TailJump( ctx, savedReturn_2, savedReturn );
							break;
						}
					}
					break;
				}
				ctx.WriteCPSR( ( ctx.CPSR & ~0x20u ) | ( ( ctx.R14 & 1u ) << 5 ), 0xFF );
			}

			// Address: 0x01ff97d0
			public static void FUN_01FF97D0(RecompContext ctx)
			{
				Recomp.NoteEntry( 0x01FF97D0 );
				uint savedReturn = ctx.R14 & ~1u;

				if ( !Recomp.HasPendingResume || !Recomp.TakePendingResume( 0x01FF97D4 ) ) {
					Scheduler.Cycles += 1;

					Recomp.NoteBlock( ctx, 0x01FF97D0 );
					if ( Scheduler.Cycles >= Scheduler.NextEvent ) {
						Recomp.HandleEvents( ctx, 0x01FF97D0 );
					}

					// R12 is the end address R1+R2; R1 itself advances, so after return it points
					// at or past that end.
					ctx.R12 = ( uint )( ctx.R1 + ctx.R2 );
				}
				while ( true ) {
					Scheduler.Cycles += 3;

					Recomp.NoteBlock( ctx, 0x01FF97D4 );
					if ( Scheduler.Cycles >= Scheduler.NextEvent ) {
						Recomp.HandleEvents( ctx, 0x01FF97D4 );
					}

					// Signed address compare R1 < R12; for R2 = 10 it stores words at R1, R1+4 and
					// R1+8, so a length not divisible by 4 is rounded up to whole words.
					ulong a = ( ulong )ctx.R1;
					ulong b = ( ulong )ctx.R12;
					ulong uVar1 = ( uint )( a - b );
					ctx.N = ( int )( uVar1 & 0xffffffff ) < 0;
					ctx.Z = ( ( uVar1 & 0xffffffff ) == 0 );
					ctx.C = ( a >= b );
					ctx.V = ( int )( ( a ^ b ) & ( a ^ uVar1 ) ) < 0;
					if ( ctx.N != ctx.V ) {
						uint uVar4 = ( uint )( ctx.R1 );
						Memory.Write32( uVar4, ctx.R0 );
						ctx.R1 = ( uint )( uVar4 + 4 );
					}

					if ( ctx.N != ctx.V ) {
						Scheduler.Cycles += 2;
						continue;
					}

					Scheduler.Cycles += 1;

					uint uVar3 = ctx.R14;
					Scheduler.Cycles += CPUTiming.JumpCycles( uVar3, ( uVar3 & 0x1 ) != 0 );
					if ( ( uVar3 & ~1 ) == ( savedReturn & ~1 ) ) {
						break;
					}

					switch ( uVar3 & ~1 ) {
						case 0x01ff97d4: continue;
						default: {
							if ( ( uVar3 & ~1 ) >= 0x01ff97d2 && ( uVar3 & ~1 ) < 0x01ff97e4 ) {
								throw LibRecomp.ARM9.Recomp.JumpError( "FUN_01FF97D0", 0x01ff97e0, uVar3 );
							}

							uint savedReturn_2 = ctx.R14;
							Recomp.IndirectJump( ctx, uVar3 );
							Recomp.TailJump( ctx, savedReturn_2, savedReturn );
							break;
						}
					}
					break;
				}

				ctx.WriteCPSR( ( ctx.CPSR & ~0x20u ) | ( ( ctx.R14 & 1u ) << 5 ), 0xFF );
			}

			// Address: 0x01ff97e4
			public static void FUN_01FF97E4(RecompContext ctx)
			{
				Recomp.NoteEntry( 0x01FF97E4 );
				uint savedReturn = ctx.R14 & ~1u;

				if ( !Recomp.HasPendingResume || !Recomp.TakePendingResume( 0x01FF97E8 ) ) {
					Scheduler.Cycles += 1;

					Recomp.NoteBlock( ctx, 0x01FF97E4 );
					if ( Scheduler.Cycles >= Scheduler.NextEvent ) {
						Recomp.HandleEvents( ctx, 0x01FF97E4 );
					}

					// R12 marks the destination end; R2 is free after this and is reused to hold
					// each word in transit.
					ctx.R12 = ctx.R1 + ctx.R2;
				}
				while ( true ) {
					Scheduler.Cycles += 4;

					Recomp.NoteBlock( ctx, 0x01FF97E8 );
					if ( Scheduler.Cycles >= Scheduler.NextEvent ) {
						Recomp.HandleEvents( ctx, 0x01FF97E8 );
					}


					ulong a = ( ulong )ctx.R1;
					ulong b = ( ulong )ctx.R12;
					ulong uVar1 = ( uint )( a - b );
					ctx.N = ( int )( uVar1 & 0xffffffff ) < 0;
					ctx.Z = ( ( uVar1 & 0xffffffff ) == 0 );
					ctx.C = ( a >= b );
					ctx.V = ( int )( ( a ^ b ) & ( a ^ uVar1 ) ) < 0;
					// Each pass reads the word at R0 and writes it to R1, advancing both by 4,
					// until R1 is no longer below R12 in a signed compare.
					if ( ctx.N != ctx.V ) {
						Scheduler.Cycles += 1;

						uint uVar5 = ctx.R0;
						uint uVar6 = uVar5;
						ctx.R2 = Memory.Read32( uVar6 );
						ctx.R0 = ( uint )( uVar5 + 4 );
					}

					if ( ctx.N != ctx.V ) {
						uint uVar4 = ctx.R1;
						Memory.Write32( uVar4, ctx.R2 );
						ctx.R1 = ( uint )( uVar4 + 4 );
					}

					if ( ctx.N != ctx.V ) {
						Scheduler.Cycles += 2;
						continue;
					}

					Scheduler.Cycles += 1;

					uint uVar3 = ctx.R14;
					Scheduler.Cycles += CPUTiming.JumpCycles( uVar3, ( uVar3 & 0x1 ) != 0 );
					if ( ( uVar3 & ~1 ) == ( savedReturn & ~1 ) ) {
						break;
					}

					switch ( uVar3 & ~1 ) {
						case 0x01ff97e8: continue;
						default: {
							if ( ( uVar3 & ~1 ) >= 0x01ff97e6 && ( uVar3 & ~1 ) < 0x01ff97fc ) {
								throw LibRecomp.ARM9.Recomp.JumpError( "FUN_01FF97E4", 0x01ff97f8, uVar3 );
							}

							uint savedReturn_2 = ctx.R14;
							Recomp.IndirectJump( ctx, uVar3 );
							Recomp.TailJump( ctx, savedReturn_2, savedReturn );
							break;
						}
					}
					break;
				}
				ctx.WriteCPSR( ( ctx.CPSR & ~0x20u ) | ( ( ctx.R14 & 1u ) << 5 ), 0xFF );
			}

			// Address: 0x01ff97fc
			public static void FUN_01FF97FC(RecompContext ctx)
			{
				Recomp.NoteEntry( 0x01FF97FC );
				uint savedReturn = ctx.R14 & ~1u;

				if ( !Recomp.HasPendingResume || !Recomp.TakePendingResume( 0x01FF9800 ) ) {
					Scheduler.Cycles += 1;

					Recomp.NoteBlock( ctx, 0x01FF97FC );
					if ( Scheduler.Cycles >= Scheduler.NextEvent ) {
						Recomp.HandleEvents( ctx, 0x01FF97FC );
					}

					// Here the end bound R12 is taken from the source R0, not the destination.
					ctx.R12 = ctx.R0 + ctx.R2;
				}
				while ( true ) {
					Scheduler.Cycles += 4;

					Recomp.NoteBlock( ctx, 0x01FF9800 );
					if ( Scheduler.Cycles >= Scheduler.NextEvent ) {
						Recomp.HandleEvents( ctx, 0x01FF9800 );
					}

					ulong a = ( ulong )ctx.R0;
					ulong b = ( ulong )ctx.R12;
					ulong uVar1 = ( uint )( a - b );
					ctx.N = ( int )( uVar1 & 0xffffffff ) < 0;
					ctx.Z = ( ( uVar1 & 0xffffffff ) == 0 );
					ctx.C = ( a >= b );
					ctx.V = ( int )( ( a ^ b ) & ( a ^ uVar1 ) ) < 0;
					// Words are read from ascending R0, but each one is written to the same
					// address R1, which never advances; for R2 = 8 two words are read and the
					// second overwrites the first at R1.
					if ( ctx.N != ctx.V ) {
						Scheduler.Cycles += 1;

						uint uVar4 = ctx.R0;
						uint uVar5 = uVar4;
						ctx.R2 = Memory.Read32( uVar5 );
						ctx.R0 = ( uint )( uVar4 + 4 );
					}

					if ( ctx.N != ctx.V ) {
						Memory.Write32( ctx.R1, ctx.R2 );
					}

					if ( ctx.N != ctx.V ) {
						Scheduler.Cycles += 2;
						continue;
					}

					Scheduler.Cycles += 1;

					uint uVar3 = ctx.R14;
					Scheduler.Cycles += CPUTiming.JumpCycles( uVar3, ( uVar3 & 0x1 ) != 0 );
					if ( ( uVar3 & ~1 ) == ( savedReturn & ~1 ) ) {
						break;
					}

					switch ( uVar3 & ~1 ) {
						case 0x01ff9800: continue;
						default: {
							if ( ( uVar3 & ~1 ) >= 0x01ff97fe && ( uVar3 & ~1 ) < 0x01ff9814 ) {
								throw LibRecomp.ARM9.Recomp.JumpError( "FUN_01FF97FC", 0x01ff9810, uVar3 );
							}

							uint savedReturn_2 = ctx.R14;
							Recomp.IndirectJump( ctx, uVar3 );
							Recomp.TailJump( ctx, savedReturn_2, savedReturn );
							break;
						}
					}
					break;
				}
				ctx.WriteCPSR( ( ctx.CPSR & ~0x20u ) | ( ( ctx.R14 & 1u ) << 5 ), 0xFF );
			}

			// Address: 0x01ff9814
			public static void FUN_01FF9814(RecompContext ctx)
			{
				Recomp.NoteEntry( 0x01FF9814 );
				uint savedReturn = ctx.R14 & ~1u;
				// The resume points are the two loop heads; entering there skips the register
				// push, so the exit pop reads whatever frame the stack already holds.
				if ( Recomp.HasPendingResume ) {
					if ( Recomp.TakePendingResume( 0x01FF9840 ) ) {
						goto L_01ff9840;
					}
					if ( Recomp.TakePendingResume( 0x01FF984C ) ) {
						goto L_01ff984c;
					}
				}

				Scheduler.Cycles += 11;

				Recomp.NoteBlock( ctx, 0x01FF9814 );
				if ( Scheduler.Cycles >= Scheduler.NextEvent ) {
					Recomp.HandleEvents( ctx, 0x01FF9814 );
				}

				// Pushes R4–R9 because the block store below uses them as fill registers; R14 is
				// not saved, and the exit returns through the live R14.
				uint sp = ctx.R13;
				uint sp_0018 = sp - 24;
				Memory.Write32( sp_0018, ctx.R4 );
				Memory.Write32( sp_0018 + 4, ctx.R5 );
				Memory.Write32( sp_0018 + 8, ctx.R6 );
				Memory.Write32( sp_0018 + 12, ctx.R7 );
				Memory.Write32( sp_0018 + 16, ctx.R8 );
				Memory.Write32( sp_0018 + 20, ctx.R9 );

				Scheduler.Cycles -= CPUTiming.SequentialSaving( sp_0018, 6, true );

				ctx.R13 = sp - 24;
				// R9 is the end address R1+R2, and R12 is R1 plus R2 rounded down to a multiple of
				// 32; for R2 = 72, R12 = R1+64 and R9 = R1+72.
				ctx.R9 = ( uint )( ctx.R1 + ctx.R2 );
				ctx.R12 = ctx.R2 >> 5;
				ctx.R12 = ctx.R1 + ( ctx.R12 << 5 );
				// R2–R8 all take the fill value R0, so together with R0 they form eight equal
				// registers for one 32-byte store.
				ctx.R2 = ctx.R0;
				ctx.R3 = ctx.R2;
				ctx.R4 = ctx.R2;
				ctx.R5 = ctx.R2;
				ctx.R6 = ctx.R2;
				ctx.R7 = ctx.R2;
				ctx.R8 = ctx.R2;
			L_01ff9840:
				Scheduler.Cycles += 3;

				Recomp.NoteBlock( ctx, 0x01FF9840 );
				if ( Scheduler.Cycles >= Scheduler.NextEvent ) {
					Recomp.HandleEvents( ctx, 0x01FF9840 );
				}

				// Only N and V are updated, which is enough for the signed R1 < R12 test; Z and C
				// keep their earlier values through this loop.
				ulong a = ( ulong )ctx.R1;
				ulong b = ( ulong )ctx.R12;
				ulong uVar2 = ( uint )( a - b );
				ctx.N = ( int )( uVar2 & 0xffffffff ) < 0;
				ctx.V = ( int )( ( a ^ b ) & ( a ^ uVar2 ) ) < 0;
				if ( ctx.N != ctx.V ) {
					// Stores 32 bytes per pass; in the R2 = 72 example this runs twice, leaving R1
					// at the old R1+64.
					uint uVar4 = ctx.R1;
					uint uVar5 = uVar4;
					Memory.Write32( uVar5, ctx.R0 );
					Memory.Write32( uVar5 + 4, ctx.R2 );
					Memory.Write32( uVar5 + 8, ctx.R3 );
					Memory.Write32( uVar5 + 12, ctx.R4 );
					Memory.Write32( uVar5 + 16, ctx.R5 );
					Memory.Write32( uVar5 + 20, ctx.R6 );
					Memory.Write32( uVar5 + 24, ctx.R7 );
					Memory.Write32( uVar5 + 28, ctx.R8 );

					Scheduler.Cycles -= CPUTiming.SequentialSaving( uVar5, 8, true );

					ctx.R1 = ( uint )( uVar4 + 32 );
				}

				if ( ctx.N != ctx.V ) {
					Scheduler.Cycles += 2;
					goto L_01ff9840;
				}
			L_01ff984c:
				while ( true ) {
					Scheduler.Cycles += 3;

					Recomp.NoteBlock( ctx, 0x01FF984C );
					if ( Scheduler.Cycles >= Scheduler.NextEvent ) {
						Recomp.HandleEvents( ctx, 0x01FF984C );
					}

					ulong left = ( ulong )ctx.R1;
					ulong right = ( ulong )ctx.R9;
					ulong uVar1 = ( uint )( left - right );
					ctx.N = ( int )( uVar1 & 0xffffffff ) < 0;
					ctx.Z = ( ( uVar1 & 0xffffffff ) == 0 );
					ctx.C = ( left >= right );
					ctx.V = ( int )( ( left ^ right ) & ( left ^ uVar1 ) ) < 0;
					// The tail loop writes single words up to R9; in the example it writes at the
					// old R1+64 and R1+68, and a tail not divisible by 4 is rounded up to a whole
					// word.
					if ( ctx.N != ctx.V ) {
						uint uVar4 = ctx.R1;
						Memory.Write32( uVar4, ctx.R0 );
						ctx.R1 = ( uint )( uVar4 + 4 );
					}

					if ( ctx.N != ctx.V ) {
						Scheduler.Cycles += 2;
						continue;
					}

					Scheduler.Cycles += 3;

					// Restores R4–R9 from the six words pushed at entry and sets SP back to its
					// entry value.
					uint spPop = ctx.R13;
					uint popBase = spPop;
					ctx.R4 = Memory.Read32( popBase );
					ctx.R5 = Memory.Read32( popBase + 4 );
					ctx.R6 = Memory.Read32( popBase + 8 );
					ctx.R7 = Memory.Read32( popBase + 12 );
					ctx.R8 = Memory.Read32( popBase + 16 );
					ctx.R9 = Memory.Read32( popBase + 20 );
					Scheduler.Cycles -= CPUTiming.SequentialSaving( popBase, 6, false );

					ctx.R13 = spPop + 24;

					uint uVar5 = ctx.R14;
					Scheduler.Cycles += CPUTiming.JumpCycles( uVar5, ( uVar5 & 0x1 ) != 0 );
					// Same exit rule as the other routines, with 0x01FF9840 and 0x01FF984C as
					// internal restart points and 0x01FF9816–0x01FF985F as the range that throws.
					if ( ( uVar5 & ~1 ) == ( savedReturn & ~1 ) ) {
						break;
					}

					switch ( uVar5 & ~1 ) {
						case 0x01ff9840: goto L_01ff9840;
						case 0x01ff984c: goto L_01ff984c;
						default: {
							if ( ( uVar5 & ~1 ) >= 0x01ff9816 && ( uVar5 & ~1 ) < 0x01ff9860 ) {
								throw LibRecomp.ARM9.Recomp.JumpError( "FUN_01FF9814", 0x01ff985c, uVar5 );
							}

							uint savedReturn_2 = ctx.R14;
							Recomp.IndirectJump( ctx, uVar5 );
							Recomp.TailJump( ctx, savedReturn_2, savedReturn );
							break;
						}
					}
					break;
				}
				ctx.WriteCPSR( ( ctx.CPSR & ~0x20u ) | ( ( ctx.R14 & 1u ) << 5 ), 0xFF );
			}
		}
	}
}

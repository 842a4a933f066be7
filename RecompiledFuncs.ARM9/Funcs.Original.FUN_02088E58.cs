/*
 * Runs the guest routine at 0x2088E58. Taking n from R0, it walks an index i from 0 while i < n as
 * signed values, asks FUN_02087190 for a second index j with R0 = n, and swaps the 32-bit words at
 * 0x21A5E10 + 4*i and 0x21A5E10 + 4*j. R4, R5 and R6 hold i, n and the table base across the
 * calls, so they are saved with R14 in a 16-byte frame and restored before returning. Pending
 * resumes can re-enter at the call, just after it, or at the loop test.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // 0x02088E58_2
            public static void FUN_02088E58(RecompContext ctx) {
                Recomp.NoteEntry(34115160); // 0x2088E58
                // Caller's return address without bit 0, compared against the popped one to detect
                // a plain return.
                uint _scrT9 = ctx.R14 & 0xfffffffe;
                // On resume, 0x2088E62 redoes the call, 0x2088E68 takes R0 as the returned index
                // and swaps, and 0x2088E76 re-runs the loop test; each uses R4, R5, R6 and the
                // saved frame as they stand.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x2088E62)) goto L_0x2088E62;
                    if (Recomp.TakePendingResume(0x2088E68)) goto L_0x2088E68;
                    if (Recomp.TakePendingResume(0x2088E76)) goto L_0x2088E76;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2088E40, 4, true) + CPUTiming.FetchCycles(0x2088E60, 1, true);
                Recomp.NoteBlock(ctx, 0x2088E58);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x2088E58); }
                uint _d10 = ctx.R13;
                uint _d11 = _d10 - 16;
                Memory.Write32(_d11, ctx.R4);
                Memory.Write32(_d11 + 4, ctx.R5);
                Memory.Write32(_d11 + 8, ctx.R6);
                Memory.Write32(_d11 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_d11, 4, true);
                ctx.R13 = _d10 - 16;
                ctx.R5 = ctx.R0;
                // R4 is i and starts at 0, and the loop is entered at its test, so an n of 0 or
                // below makes no call.
                ctx.R4 = 0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2088E7C);
                ctx.R6 = 0x21A5E10;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2088E76, true);
                goto L_0x2088E76;
                L_0x2088E62:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2088E60, 3, true);
                Recomp.NoteBlock(ctx, 0x2088E62);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x2088E62); }
                // Adding zero copies n into R0 and sets the flags, so the callee gets n as its
                // argument.
                uint _s12 = ctx.R5; uint _s13 = 0; uint _s14 = _s12 + _s13;
                ctx.N = (int)_s14 < 0; ctx.Z = _s14 == 0; ctx.C = _s14 < _s12;
                ctx.V = (int)((_s12 ^ _s14) & (_s13 ^ _s14)) < 0;
                ctx.R0 = _s14;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2087190, true);
                ctx.R14 = 0x2088E69;
                Recomp.PushActiveCall(0x2088E68);
                Funcs.FUN_02087190(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2088E68)) return;
                L_0x2088E68:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2088E60, 7, true);
                // Both indices become byte offsets; R2 keeps i's offset, so incrementing R4 before
                // the stores does not change which slots are written.
                ctx.R2 = ctx.R4 << 2; ctx.R3 = ctx.R0 << 2;
                ctx.R1 = Loads.Word(ctx.R6 + ctx.R2);
                ctx.R0 = Loads.Word(ctx.R6 + ctx.R3);
                ctx.R4 = ctx.R4 + 1;
                // Swap: table[i] gets the old table[j] and table[j] gets the old table[i], and
                // with j equal to i the word is written back unchanged. Example: i = 1 and j = 3
                // swaps the words at 0x21A5E14 and 0x21A5E1C.
                Memory.Write32(ctx.R6 + ctx.R2, ctx.R0);
                Memory.Write32(ctx.R6 + ctx.R3, ctx.R1);
                L_0x2088E76:;
                uint _t20;
                while (true) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2088E60, 2, true);
                uint _s15 = ctx.R4; uint _s16 = ctx.R5; uint _s17 = _s15 - _s16;
                ctx.N = (int)_s17 < 0; ctx.Z = _s17 == 0; ctx.C = _s15 >= _s16;
                ctx.V = (int)((_s15 ^ _s16) & (_s15 ^ _s17)) < 0;
                // The loop continues while N differs from V, meaning i < n as signed integers, so
                // an n of 0x80000000 or above counts as negative and runs no iteration. Example: n
                // = 3 makes three calls, with i at 0, 1 and 2.
                if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2088E62, true); goto L_0x2088E62; }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2088E60, 1, true);
                uint _rb18 = ctx.R13;
                uint _rsp19 = _rb18;
                ctx.R4 = Memory.Read32(_rsp19);
                ctx.R5 = Memory.Read32(_rsp19 + 4);
                ctx.R6 = Memory.Read32(_rsp19 + 8);
                _t20 = Memory.Read32(_rsp19 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_rsp19, 4, false);
                ctx.R13 = _rb18 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t20, (_t20 & 1) != 0u);
                // A popped address at one of this routine's resume labels jumps there; any other
                // address from 0x2088E5A to 0x2088E7F throws, and addresses outside that range go
                // through IndirectJump and TailJump.
                if ((_t20 & ~1u) != _scrT9) {
                    switch ((_t20 & ~1u)) {
                        case 0x2088E62u: goto L_0x2088E62;
                        case 0x2088E76u: goto L_0x2088E76;
                    }
                    if ((_t20 & ~1u) - 0x2088E5Au < 0x26u) { throw Recomp.JumpError("FUN_02088E58", 0x2088E7A, _t20); }
                    uint _target22 = ctx.R14;
                    Recomp.IndirectJump(ctx, _t20);
                    Recomp.TailJump(ctx, _target22, _scrT9);
                }
                break;
                }
                // The CPSR Thumb bit follows bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (uint)(Convert.ToInt32((_t20 & 1)) << 5), mask: 0xFF);
            }

        }
    }
}

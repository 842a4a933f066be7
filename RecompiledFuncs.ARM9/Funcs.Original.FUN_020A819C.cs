/*
 * Runs the Thumb routine at 0x020A819C: with R0 pointing at an object, it calls the function whose
 * address is the first word of the table the object's first word points at, passing the object. It
 * then passes the same object and the value 44 to FUN_020A8C00 and returns. R4 holds the object
 * across the indirect call. As in the other routines, each call is followed by an unwind check,
 * and the labels let a resumed unwind re-enter after either call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // Entry 0x020A819C

        public static void FUN_020A819C(RecompContext ctx) {
            Recomp.NoteEntry(34242972);
            uint _entry = ctx.R14 & ~1u;
            // On a resumed unwind this jumps past the prologue to the code after the matching
            // call.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34242982)) goto Block_34242982;
                if (Recomp.TakePendingResume(34242990)) goto Block_34242990;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34242944, 2, true) + CPUTiming.FetchCycles(34242976, 3, true);
            Recomp.NoteBlock(ctx, 34242972);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34242972);
            {
                // Saves R4 and the return address, 8 bytes below sp, with a credit for the two
                // sequential writes.
                uint _sp = ctx.R13; // push {r4, r14}
                uint _addr = _sp - 8;
                Write32(_addr, ctx.R4);
                Write32(_addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, true);
                ctx.R13 = _sp - 8;
            }
            // Two loads follow the chain: if the object's first word is T, then R1 becomes the
            // word at T+0, the function address.
            ctx.R1 = Word((ctx.R0) + 0); // ldr r1, [r0]
            {
                uint _a = ctx.R0;
                uint _b = 0;
                uint _res = _a + _b;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _res < _a;
                ctx.V = ((_a ^ _res) & (_b ^ _res)) >> 31 != 0;
                ctx.R4 = _res;
            }
            ctx.R1 = Word((ctx.R1) + 0); // ldr r1, [r1]
            uint _target = ctx.R1;
            ctx.R14 = 34242983;
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0); // blx r1
            ctx.R14 = 34242983;
            // The indirect call goes through LookupFunc with R0 still the object, and it has no
            // PushActiveCall bracket.
            Recomp.LookupFunc(_target)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34242982)) return;
Block_34242982:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242976, 4, true);
            {
                // R0 is restored from R4 because the called function may have changed it; the add
                // sets C and V, and N and Z come from the move of 44 below.
                uint _a = ctx.R4;
                uint _b = 0;
                uint _res = _a + _b;
                ctx.C = _res < _a;
                ctx.V = ((_a ^ _res) & (_b ^ _res)) >> 31 != 0;
                ctx.R0 = _res;
            }
            {
                uint _v = 44;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0;
                ctx.R1 = _v;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34245632, true); // bl 20A8C00h
            ctx.R14 = 34242991;
            Recomp.PushActiveCall(34242990);
            FUN_020A8C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34242990)) return;
Block_34242990:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34242976, 1, true);
            uint _pcv;
            {
                // Restores R4 and reads the return address into _pcv, then releases the 8 bytes.
                uint _sp = ctx.R13; // pop {r4, r14}
                uint _addr = _sp;
                ctx.R4 = Read32(_addr);
                uint _tmp = Read32(_addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
                ctx.R13 = _sp + 8;
                _pcv = _tmp;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pcv, (_pcv & 1) != 0);
                // A return to the caller goes straight on to the CPSR update. The one internal
                // label jumps back into the routine, any other address inside 0x020A819E to
                // 0x020A81AF raises a jump error, and an address outside it is dispatched through
                // IndirectJump and TailJump.
                if ((_pcv & ~1u) != _entry) {
                    switch (_pcv & ~1u) {
                        case 34242982 : goto Block_34242982;
                        default:
                            if ((_pcv & ~1u) >= 34242974u && (_pcv & ~1u) < 34242992u) throw Recomp.JumpError("FUN_020A819C", 34242990, _pcv);
                            {
                                var _saved = ctx.R14;
                                Recomp.IndirectJump(ctx, _pcv);
                                Recomp.TailJump(ctx, _saved, _entry);
                            }
                            break;
                    }
                }
            }
            // Sets the Thumb bit, CPSR bit 5 (0x20), from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pcv & 1) << 5), 0xFF);
            return;
        }
    }
}

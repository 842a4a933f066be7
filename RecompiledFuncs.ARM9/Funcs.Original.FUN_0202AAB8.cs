/*
 * Saves R2, R3, R4 and the link register in a 16-byte emulated stack frame, then replaces R3 with
 * 0 when it equals 1 and with 1 otherwise. It calls FUN_0202A90C with that value in R2, R1 zeroed,
 * the entry R1 in R3 and the entry R2 in the lowest frame word. Afterwards R2, R3 and R4 are
 * reloaded from the frame and control returns through the popped link value. A pending resume can
 * re-enter at the R3 = 0 step, at the shared setup after it, or just after the call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202AAB8(RecompContext ctx)
        {
            Recomp.NoteEntry(33_729_208);
            var __retThumb = ctx.R14 & 0xFFFFFFFEu; // Return address with bit 0 cleared
            

            // A pending resume bypasses the prologue and its cycle charges. Resuming after the
            // call therefore relies on the frame pushed earlier still being on the stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33_729_220)) goto label_0202aac4;
                if (Recomp.TakePendingResume(33_729_222)) goto label_0202aac6;
                if (Recomp.TakePendingResume(33_729_234)) goto label_0202aae2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33_729_184, 4, true);

            Recomp.NoteBlock(ctx, 33_729_208);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33_729_208);
            }

            // Frame layout from the new SP is R2 at +0, R3 at +4, R4 at +8 and the link at +12.
            // The epilogue reads the same offsets and adds 16 back.
            uint __rSp_orig_FUN_0202AAB8 = ctx.R13;
            ctx.R13 = __rSp_orig_FUN_0202AAB8 - 16;
            {
                uint __addr = ctx.R13;
                Memory.Write32(__addr, (uint)(ctx.R2));
                Memory.Write32(__addr + 4, (uint)(ctx.R3));
                Memory.Write32(__addr + 8, (uint)(ctx.R4));
                Memory.Write32(__addr + 12, (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, true);
            }
            ctx.R4 = ctx.R1;
            {
                // CMP: R3 - 1  (only Z used)
                uint __rd = ctx.R3;
                uint __sub1 = (uint)1;
                uint __res = __rd - __sub1;
                ctx.Z = __res == 0;
            }
            // Example: R3 = 1 sets Z, so R3 becomes 0; R3 = 7 leaves Z clear, so R3 becomes 1.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33_729_220, true);
                goto label_0202aac4;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33_729_216, 2, true);
                ctx.R3 = (uint)(1);
                Scheduler.Cycles += CPUTiming.JumpCycles(33_729_222, true);
                goto label_0202aac6;
            }
        label_0202aac4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33_729_216, 1, true);
            ctx.R3 = (uint)(0);
        label_0202aac6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33_729_216, 6, true);
            // The first frame slot already holds R2 and is rewritten with R2, so it is the word at
            // SP when the callee runs.
            Memory.Write32(ctx.R13, (uint)(ctx.R2));
            ctx.R2 = ctx.R3;
            ctx.R1 = (uint)(0);
            {
                // ADD: R4 + 0
                uint __rd = (uint)(ctx.R4);
                uint __op = (uint)(0);
                uint __r = __rd + __op;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __rd;
                ctx.V = (int)(((uint)(__rd ^ __r) & (__op ^ __r))) < 0;
            }
            // R3 gets the entry R1 held in R4. The flags above come from that value, with C and V
            // always false because adding zero cannot carry or overflow.
            ctx.R3 = (uint)(0 + ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33_728_780, true);
            // The link value is the resume address plus one, with bit 0 set. If the call ends
            // while unwinding and resuming here is refused, the function returns at once without
            // popping its frame.
            ctx.R14 = 33_729_235u; Recomp.PushActiveCall(33_729_234); Funcs.FUN_0202A90C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33_729_234)) return;
        label_0202aae2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33_729_216, 1, true);
            uint __t;
            {
                uint __addr = ctx.R13;
                ctx.R2 = Memory.Read32(__addr);
                ctx.R3 = Memory.Read32(__addr + 4);
                ctx.R4 = Memory.Read32(__addr + 8);
                __t = Memory.Read32(__addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, false);
                ctx.R13 = __addr + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(__t, (__t & 1u) != 0);
                // A popped link equal to the one seen on entry is a plain return; any other target
                // goes through the handling below.
                if ((__t & 0xFFFFFFFEu) != __retThumb)
                {
                    // `TailJump` semantics for call + return fused form:
                    // 1) Recompile known jump-table target fully (avoid dispatcher overhead).
                    switch (__t & 0xFFFFFFFEu)
                    {
                        case 33_729_220u: goto label_0202aac4;
                        case 33_729_222u: goto label_0202aac6;
                    }
                    // 2) If no table mapping, known local return targets.
                    if ((__t & 0xFFFFFFFEu) - 33_729_210u < 26u) throw Recomp.JumpError("FUN_0202AAB8", 33_729_234, __t);

                    // 3) Otherwise, tail-call.
                    uint __retS0 = ctx.R14;
                    // Targets from 33_729_210 to 33_729_235 already threw above. The unsigned
                    // subtraction wraps lower addresses to large values, so they fail the < 26
                    // test. Any other mismatching target is jumped to indirectly, then TailJump
                    // finishes.
                    Recomp.IndirectJump(ctx, __t);
                    Recomp.TailJump(ctx, __retS0, __retThumb);
                }
            }
            // POP:MSR {r14}
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__t & 1u) << 5), 255);
            // CPSR bit 5 has just been set from bit 0 of the popped value, so the caller continues
            // in the state that value selects.
            return;
        }
    }
}

/*
 * Emulates one ARM9 Thumb routine that takes an index in R0, reads a two-bit mode from a table
 * entry with a 56-byte stride, and then updates a record with a 192-byte stride at the same index.
 * Mode 1 computes a value from two words of the entry, caps it at 50, passes it with 2 to
 * FUN_020B333C, calls FUN_020B346C, and sets bit 10 of the record's word at offset 60. Mode 2
 * calls FUN_020B333C with 2 and 0 and clears that bit, and modes 0 and 3 only clear it; every path
 * then calls FUN_0202620C on the record and pops the saved registers. Cycle costs are added to
 * Scheduler.Cycles throughout, and pending resumes let an interrupted call re-enter at the label
 * after it.
 */
using System;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Expects the index in R0 and the stack pointer in R13; R0 to R2 and R14 are
            /// overwritten, while R4 to R6 are saved on entry and restored from the stack on each
            /// return path.
            /// </summary>
            public static void FUN_020B3504(RecompContext ctx)
            {
                Recomp.NoteEntry(34288900);
                // Bit 0 is cleared so the popped return address can be compared without its Thumb
                // bit; a match means a normal return to the caller.
                unchecked { uint __entryLR = ctx.R14 & ~(uint)1u;
                // When a suspended call is being resumed, each stored return address jumps
                // straight to the code after that call, skipping the prologue so the stack frame
                // already pushed is reused.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34288944)) goto __resume_0xB3504;
                    if (Recomp.TakePendingResume(34288946)) goto __resume_0xB3506;
                    if (Recomp.TakePendingResume(34288952)) goto __resume_0xB350c;
                    if (Recomp.TakePendingResume(34288962)) goto __resume_0xB3516;
                    if (Recomp.TakePendingResume(34288980)) goto __resume_0xB3524;
                    if (Recomp.TakePendingResume(34288994)) goto __resume_0xB3532;
                    if (Recomp.TakePendingResume(34288996)) goto __block_0xB3534;
                    if (Recomp.TakePendingResume(34289008)) goto __resume_0xB3540;
                    if (Recomp.TakePendingResume(34289028)) goto __resume_0xB354c;
                    if (Recomp.TakePendingResume(34289030)) goto __block_0xB354e;
                    if (Recomp.TakePendingResume(34289050)) goto __resume_0xB355a;
                }
                // Cycle costs are charged per group of emulated instructions, and the
                // SequentialSaving amounts are subtracted after the multi-word stack transfers.
                Scheduler.Cycles += CPUTiming.FetchCycles(34288896u, 11, true);
                Recomp.NoteBlock(ctx, 34288900);
                // Pending scheduler events run before any register work once the cycle count
                // reaches the next event.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34288900);
                { uint __addr = unchecked(ctx.R13 - 16u); Memory.Write32(__addr, ctx.R4); Memory.Write32(__addr+4, ctx.R5); Memory.Write32(__addr+8, ctx.R6); Memory.Write32(__addr+12, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, true); ctx.R13 -= 16u; }
                // R4 carries the index into the calls and the record-address computation; the
                // mode-2 and mode-0/3 paths still read it as the index.
                ctx.R4 = ctx.R0;
                ctx.R1 = 56u;
                ctx.R5 = ctx.R4;
                // R5 becomes the index times 56, the byte offset of this entry in the
                // 56-byte-stride tables read below; index 3 gives 168.
                ctx.R5 = unchecked(ctx.R1 * ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34289052u);
                ctx.R1 = 35291208u;
                ctx.R1 = Loads.Halfword((uint)(ctx.R1 + ctx.R5));
                ctx.R1 = ctx.R1 << 25;
                // Shifting left 25 then right 30 keeps bits 5 and 6 of the halfword as a value
                // from 0 to 3; a halfword of 0x20 yields 1, and one of 0x60 yields 3.
                ctx.R1 = ctx.R1 >> 30;
                { uint __result = unchecked(ctx.R1 - 1u); ctx.Z = __result == 0u; }
                // Any mode other than 1 leaves R1 holding the mode for the comparison with 2 at
                // the later block.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34288996u, true);
                    goto __block_0xB3534;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34288896u, 3, true) + CPUTiming.FetchCycles(34288928u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34289056u);
                ctx.R0 = 35291252u;
                // R2 starts at 0, so a zero word skips the call and reaches the cap check with 0.
                ctx.R2 = 0u;
                ctx.R1 = Loads.Word((uint)(ctx.R0 + ctx.R5));
                { uint __lhs = ctx.R1; uint __rhs = 0u; uint __result = unchecked(__lhs - __rhs); ctx.Z = __result == 0u; ctx.C = __lhs >= __rhs; ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0; }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34288946u, true);
                    goto __resume_0xB3506;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34288928u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34289060u);
                ctx.R0 = 35291260u;
                ctx.R2 = Loads.Word((uint)(ctx.R0 + ctx.R5));
                ctx.R0 = 50u;
                // The second word times 50 goes in R0, and the first word stays in R1, as
                // arguments to FUN_020187F4, whose R0 result becomes R2.
                ctx.R0 = unchecked(ctx.R2 * ctx.R0);
                { uint __lhs = ctx.R0; uint __rhs = 0u; uint __result = unchecked(__lhs - __rhs); ctx.N = (int)__result < 0; ctx.Z = __result == 0u; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33654772u, false);
                // R14 is set to the emulated Thumb return address, and the call is pushed on the
                // active-call stack so an unwind can find where to resume.
                ctx.R14 = 0x020B3531;
                Recomp.PushActiveCall(34288944);
                Funcs.FUN_020187F4(ctx);
                Recomp.PopActiveCall();
                // If the callee started unwinding, this frame continues here only when the resume
                // target matches this call; otherwise it returns at once and lets the unwind
                // propagate.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34288944)) return;
                __resume_0xB3504:
                Scheduler.Cycles += CPUTiming.FetchCycles(34288928u, 1, true);
                ctx.R2 = ctx.R0;
                __resume_0xB3506:
                Scheduler.Cycles += CPUTiming.FetchCycles(34288928u, 2, true);
                { uint __lhs = ctx.R2; uint __rhs = 50u; uint __result = unchecked(__lhs - __rhs); ctx.N = (int)__result < 0; ctx.Z = __result == 0u; ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0; }
                // Z set or N differing from V is a signed less-or-equal test, so R2 is capped at
                // 50: a result of 73 becomes 50, while 20, 50 or a negative value passes
                // unchanged.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34288952u, true);
                    goto __resume_0xB350c;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34288928u, 1, true);
                    ctx.R2 = 50u;
                }
                __resume_0xB350c:
                Scheduler.Cycles += CPUTiming.FetchCycles(34288928u, 4, true) + CPUTiming.FetchCycles(34288960u, 1, true);
                { uint __lhs = ctx.R4; uint __rhs = 0u; uint __result = unchecked(__lhs + __rhs); ctx.C = __result < __lhs; ctx.V = (int)((__lhs ^ __result) & (__rhs ^ __result)) < 0; ctx.R0 = __result; }
                ctx.R1 = 2u;
                { uint __value = 2u; ctx.N = (int)__value < 0; ctx.Z = __value == 0u; ctx.R6 = __value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34288444u, true);
                ctx.R14 = 0x020B3543;
                Recomp.PushActiveCall(34288962);
                // FUN_020B333C receives the index in R0, 2 in R1 and the capped value in R2.
                Funcs.FUN_020B333C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34288962)) return;
                __resume_0xB3516:
                Scheduler.Cycles += CPUTiming.FetchCycles(34288960u, 9, true);
                ctx.R0 = 192u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34289064u);
                ctx.R1 = 35291564u;
                ctx.R0 = unchecked(ctx.R4 * ctx.R0);
                // R4 is replaced by the record address, base plus index times 192, so the index is
                // no longer held here; index 3 gives an offset of 576. R5 still holds the 56-byte
                // offset for the next load.
                ctx.R4 = ctx.R1 + ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34289060u);
                ctx.R1 = 35291260u;
                { uint __addr = ctx.R4; uint __b = 0u; uint __result = unchecked(__addr + __b); ctx.N = (int)__result < 0; ctx.Z = __result == 0u; ctx.C = __result < __addr; ctx.V = (int)((__addr ^ __result) & (__b ^ __result)) < 0; ctx.R0 = __result; }
                ctx.R1 = Loads.Word((uint)(ctx.R1 + ctx.R5));
                Scheduler.Cycles += CPUTiming.JumpCycles(34288748u, true);
                ctx.R14 = 0x020B3555;
                Recomp.PushActiveCall(34288980);
                // FUN_020B346C receives the record address in R0 and the second word of the
                // 56-byte entry in R1.
                Funcs.FUN_020B346C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34288980)) return;
                __resume_0xB3524:
                Scheduler.Cycles += CPUTiming.FetchCycles(34288960u, 6, true) + CPUTiming.FetchCycles(34288992u, 1, true);
                ctx.R1 = Loads.Word((uint)(ctx.R4 + 60u));
                // With R6 equal to 2 the shift gives 1024, so the OR sets bit 10 of the word at
                // offset 60 and keeps its other bits.
                ctx.R0 = ctx.R6 << 9;
                ctx.R0 = unchecked(ctx.R0 | ctx.R1);
                Memory.Write32((uint)(ctx.R4 + 60u), ctx.R0);
                { uint __addr = ctx.R4; uint __b = 0u; uint __result = unchecked(__addr + __b); ctx.N = (int)__result < 0; ctx.Z = __result == 0u; ctx.C = __result < __addr; ctx.V = (int)((__addr ^ __result) & (__b ^ __result)) < 0; ctx.R0 = __result; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33710604u, true);
                ctx.R14 = 0x020B3563;
                Recomp.PushActiveCall(34288994);
                // FUN_0202620C gets the record address in R0; each of the three paths makes this
                // call just before its epilogue.
                Funcs.FUN_0202620C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34288994)) return;
                __resume_0xB3532:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34288992u, 1, true);
                { uint __addr = ctx.R13;
                // Pops R4 to R6 and the return address in the order the prologue pushed them,
                // giving back the 16 bytes taken from R13.
                ctx.R4 = Memory.Read32(__addr); ctx.R5 = Memory.Read32(__addr+4); ctx.R6 = Memory.Read32(__addr+8);
                uint __newPC = Memory.Read32(__addr+12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, false); ctx.R13 += 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__newPC, (__newPC & 1u) != 0u);
                // A popped address that differs from the entry LR is treated as a jump: known
                // labels inside this function resume directly, any other address inside the
                // function's range throws, and an outside address goes through IndirectJump and
                // then TailJump toward the entry LR.
                if ((__newPC & ~(uint)1u) != __entryLR) { uint __rt = ctx.R14; { var __d = __newPC & ~(uint)1u; if (__d == 34288946) goto __resume_0xB3506; if (__d == 34288952) goto __resume_0xB350c; if (__d == 34288996) goto __block_0xB3534; if (__d == 34289030) goto __block_0xB354e; if (__d >= 34288902 && __d < 34289072) throw Recomp.JumpError("FUN_020B3504", 34288994u, __newPC); }; Recomp.IndirectJump(ctx, __newPC); Recomp.TailJump(ctx, __rt, __entryLR); }
                // This copies bit 0 of the return address into the CPSR Thumb bit before leaving.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20u) | ((__newPC & (uint)1u) << 5), 0xFF);
                return;
                }
                // Reached with R0 still equal to the index and R1 holding the 0-to-3 mode from the
                // halfword.
                __block_0xB3534:
                Scheduler.Cycles += CPUTiming.FetchCycles(34288992u, 2, true);
                { uint __lhs = ctx.R1; uint __rhs = 2u; uint __result = unchecked(__lhs - __rhs); ctx.Z = __result == 0u; ctx.C = __lhs >= __rhs; ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0; }
                // Modes 0 and 3 skip the FUN_020B333C call and go straight to clearing the flag
                // bit.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34289030u, true);
                    goto __block_0xB354e;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34288992u, 4, true);
                ctx.R1 = 2u;
                { uint __value = 0u; ctx.N = (int)__value < 0; ctx.Z = __value == 0u; ctx.R2 = __value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34288444u, true);
                ctx.R14 = 0x020B3571;
                Recomp.PushActiveCall(34289008);
                Funcs.FUN_020B333C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34289008)) return;
                __resume_0xB3540:
                Scheduler.Cycles += CPUTiming.FetchCycles(34288992u, 8, true) + CPUTiming.FetchCycles(34289024u, 2, true);
                ctx.R0 = 192u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34289064u);
                ctx.R1 = 35291564u;
                // The record address is recomputed from R4, which on this path still holds the
                // index, as base plus index times 192.
                ctx.R0 = unchecked(ctx.R4 * ctx.R0);
                { uint __addr = ctx.R1; uint __b = ctx.R0; uint __result = unchecked(__addr + __b); ctx.C = __result < __addr; ctx.V = (int)((__addr ^ __result) & (__b ^ __result)) < 0; ctx.R0 = __result; }
                ctx.R2 = Loads.Word((uint)(ctx.R0 + 60u));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34289068u);
                // This mask equals all ones minus 1024, so the AND clears bit 10, the same bit
                // that mode 1 sets, and keeps the rest.
                ctx.R1 = 4294966271u;
                { uint __result = unchecked(ctx.R1 & ctx.R2); ctx.N = (int)__result < 0; ctx.Z = __result == 0u; ctx.R1 = __result; }
                Memory.Write32((uint)(ctx.R0 + 60u), ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(33710604u, true);
                ctx.R14 = 0x020B3585;
                Recomp.PushActiveCall(34289028);
                Funcs.FUN_0202620C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34289028)) return;
                __resume_0xB354c:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34289024u, 1, true);
                { uint __addr = ctx.R13;
                ctx.R4 = Memory.Read32(__addr); ctx.R5 = Memory.Read32(__addr+4); ctx.R6 = Memory.Read32(__addr+8);
                uint __newPC = Memory.Read32(__addr+12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, false); ctx.R13 += 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__newPC, (__newPC & 1u) != 0u);
                if ((__newPC & ~(uint)1u) != __entryLR) { uint __rt = ctx.R14; { var __d = __newPC & ~(uint)1u; if (__d == 34288946) goto __resume_0xB3506; if (__d == 34288952) goto __resume_0xB350c; if (__d == 34288996) goto __block_0xB3534; if (__d == 34289030) goto __block_0xB354e; if (__d >= 34288902 && __d < 34289072) throw Recomp.JumpError("FUN_020B3504", 34289028u, __newPC); }; Recomp.IndirectJump(ctx, __newPC); Recomp.TailJump(ctx, __rt, __entryLR); }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20u) | ((__newPC & (uint)1u) << 5), 0xFF);
                return;
                }
                // Modes 0 and 3 only clear bit 10 of the record word at offset 60 and call
                // FUN_0202620C, then leave through the same epilogue as the other paths.
                __block_0xB354e:
                Scheduler.Cycles += CPUTiming.FetchCycles(34289024u, 10, true);
                ctx.R0 = 192u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34289064u);
                ctx.R1 = 35291564u;
                ctx.R0 = unchecked(ctx.R4 * ctx.R0);
                { uint __addr = ctx.R1; uint __b = ctx.R0; uint __result = unchecked(__addr + __b); ctx.C = __result < __addr; ctx.V = (int)((__addr ^ __result) & (__b ^ __result)) < 0; ctx.R0 = __result; }
                ctx.R2 = Loads.Word((uint)(ctx.R0 + 60u));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34289068u);
                ctx.R1 = 4294966271u;
                { uint __result = unchecked(ctx.R1 & ctx.R2); ctx.N = (int)__result < 0; ctx.Z = __result == 0u; ctx.R1 = __result; }
                Memory.Write32((uint)(ctx.R0 + 60u), ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(33710604u, true);
                ctx.R14 = 0x020B359B;
                Recomp.PushActiveCall(34289050);
                Funcs.FUN_0202620C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34289050)) return;
                __resume_0xB355a:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34289024u, 1, true);
                { uint __addr = ctx.R13;
                ctx.R4 = Memory.Read32(__addr); ctx.R5 = Memory.Read32(__addr+4); ctx.R6 = Memory.Read32(__addr+8);
                uint __newPC = Memory.Read32(__addr+12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, false); ctx.R13 += 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__newPC, (__newPC & 1u) != 0u);
                if ((__newPC & ~(uint)1u) != __entryLR) { uint __rt = ctx.R14; { var __d = __newPC & ~(uint)1u; if (__d == 34288946) goto __resume_0xB3506; if (__d == 34288952) goto __resume_0xB350c; if (__d == 34288996) goto __block_0xB3534; if (__d == 34289030) goto __block_0xB354e; if (__d >= 34288902 && __d < 34289072) throw Recomp.JumpError("FUN_020B3504", 34289050u, __newPC); }; Recomp.IndirectJump(ctx, __newPC); Recomp.TailJump(ctx, __rt, __entryLR); }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20u) | ((__newPC & (uint)1u) << 5), 0xFF);
                return;
                }
                }
            }
        }
    }
}

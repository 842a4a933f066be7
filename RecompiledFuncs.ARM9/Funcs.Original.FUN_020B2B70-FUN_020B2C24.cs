/*
 * Four ARM9 Thumb routines, run as C# methods that share a RecompContext register file, emulated
 * memory and the global Scheduler.Cycles counter. Each routine records its entry and charges
 * fetch, literal-load and jump cycles to the counter. At its first block it services due scheduler
 * events. It then spills the registers it uses to the emulated stack, calls other recompiled
 * routines, and pops them back before returning through the saved link value. Three of them load
 * the word stored at 0x021A77F0 and pass it in R0 to their callees; FUN_020B2C24 only adjusts R0
 * and tail-jumps. Every call site registers a resume label, so an unwinding callee can re-enter
 * the routine just after that call instead of at its start.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Reserves a zeroed word at the top of the emulated stack and calls FUN_020B2AF0. If
            /// R0 comes back nonzero, it calls FUN_020A5080 with the word at 0x021A77F0, R1 =
            /// 0xFFFFFFFF and R2 pointing at the reserved word, then FUN_020A5368 with R1 = 1.
            /// Either way FUN_020A5368 is then called once more with R1 = 1, and the reserved word
            /// is returned in R0.
            /// </summary>
            public static void FUN_020B2B70(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020B2B70);
                // The caller's return address with the Thumb bit cleared. The epilogue compares
                // the popped return address against it to choose between a plain C# return and an
                // emulated jump.
                uint at_target = ctx.R14 & ~1u;
                // A pending resume jumps straight to the label after the matching call and skips
                // the prologue. The registers pushed on the first entry are still in emulated
                // memory, so the epilogue pops them as usual.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020B2B7A)) goto L_020B2B7A;
                    if (Recomp.TakePendingResume(0x020B2B8A)) goto L_020B2B8A;
                    if (Recomp.TakePendingResume(0x020B2B92)) goto L_020B2B92;
                    if (Recomp.TakePendingResume(0x020B2B9C)) goto L_020B2B9C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2B60, 5, true);
                Recomp.NoteBlock(ctx, 0x020B2B70);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020B2B70);
                // Pushes R3, R4, R5 and LR into the 16 bytes below SP, lowest register at the
                // lowest address, so the word at the new SP is the saved R3.
                uint r13_1 = ctx.R13;
                uint temp_14 = r13_1 - 16u;
                Memory.Write32(temp_14, ctx.R3);
                Memory.Write32(temp_14 + 4, ctx.R4);
                Memory.Write32(temp_14 + 8, ctx.R5);
                Memory.Write32(temp_14 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_14, 4, true);
                ctx.R13 = r13_1 - 16u;
                // R5 = 0, and storing it at [SP] overwrites the saved R3: that slot becomes an
                // output word that starts at zero and is popped back into R3 at the end.
                uint temp_15 = 0x00000000u;
                ctx.N = (int)(temp_15) < 0; ctx.Z = temp_15 == 0u; ctx.R5 = temp_15;
                Memory.Write32(ctx.R13, ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2AF0, true);
                // The link value has bit 0 set to mark a Thumb return, while the active-call
                // record and the resume label use the even address 0x020B2B7A.
                ctx.R14 = 0x020B2B7B;
                Recomp.PushActiveCall(0x020B2B7A);
                Funcs.FUN_020B2AF0(ctx);
                Recomp.PopActiveCall();
                // While the callee is unwinding, execution continues here only if the unwind
                // targets this call's label; otherwise the method returns so the unwind passes on
                // to its own caller.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2B7A)) return;
            L_020B2B7A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2B60, 2, true);
                uint temp_16 = ctx.R0;
                uint temp_17 = 0x00000000u;
                // Only Z decides the branch: a zero result from FUN_020B2AF0 skips the next two
                // calls and goes directly to the final FUN_020A5368 call.
                uint temp_18 = temp_16 - temp_17; ctx.Z = temp_18 == 0u; ctx.C = temp_16 >= temp_17; ctx.V = (int)((temp_16 ^ temp_17) & (temp_16 ^ temp_18)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B92, true);
                    goto L_020B2B92;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2B60, 1, true) + CPUTiming.FetchCycles(0x020B2B80, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2BA0);
                // R4 keeps the address 0x021A77F0 across the next call so the word stored there
                // can be reloaded afterwards.
                ctx.R4 = 0x021A77F0u;
                uint temp_19 = ctx.R5;
                uint temp_20 = 0x00000001u;
                // R1 = R5 - 1; with R5 still 0 this wraps to 0xFFFFFFFF, setting N and clearing C
                // because 0 < 1.
                uint temp_21 = temp_19 - temp_20; ctx.N = (int)(temp_21) < 0; ctx.Z = temp_21 == 0u; ctx.C = temp_19 >= temp_20; ctx.V = (int)((temp_19 ^ temp_20) & (temp_19 ^ temp_21)) < 0; ctx.R1 = temp_21;
                ctx.R0 = Loads.Word(ctx.R4);
                // R2 gets the address of the zeroed output word so FUN_020A5080 receives a pointer
                // to it.
                ctx.R2 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5080, true);
                ctx.R14 = 0x020B2B8B;
                Recomp.PushActiveCall(0x020B2B8A);
                Funcs.FUN_020A5080(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2B8A)) return;
            L_020B2B8A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2B80, 4, true);
                // The shared word is read again through R4 instead of relying on R0, which the
                // called routine is free to change.
                ctx.R0 = Loads.Word(ctx.R4);
                uint temp_22 = 0x00000001u;
                ctx.N = (int)(temp_22) < 0; ctx.Z = temp_22 == 0u; ctx.R1 = temp_22;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5368, true);
                ctx.R14 = 0x020B2B93;
                Recomp.PushActiveCall(0x020B2B92);
                Funcs.FUN_020A5368(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2B92)) return;
            // Reached in order after the two calls above or directly from the zero test. On the
            // direct path R4 has not been set, so 0x021A77F0 is loaded into R0 afresh here.
            L_020B2B92:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2B80, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2BA0);
                ctx.R0 = 0x021A77F0u;
                uint temp_23 = 0x00000001u;
                ctx.N = (int)(temp_23) < 0; ctx.Z = temp_23 == 0u; ctx.R1 = temp_23;
                ctx.R0 = Loads.Word(ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5368, true);
                ctx.R14 = 0x020B2B9D;
                Recomp.PushActiveCall(0x020B2B9C);
                Funcs.FUN_020A5368(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2B9C)) return;
            L_020B2B9C:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B2B80, 2, true);
                // The result is the output word at [SP]: 0 if nothing wrote to it, otherwise
                // whatever the called routines left there.
                ctx.R0 = Loads.Word(ctx.R13);
                uint temp_24 = ctx.R13;
                uint temp_13 = temp_24;
                // Pops the four words back: the output word also lands in R3, R4 and R5 regain
                // their saved values, and the saved LR becomes the return target.
                ctx.R3 = Memory.Read32(temp_13);
                ctx.R4 = Memory.Read32(temp_13 + 4);
                ctx.R5 = Memory.Read32(temp_13 + 8);
                uint temp_25 = Memory.Read32(temp_13 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_13, 4, false);
                ctx.R13 = temp_24 + 16;
                // A match with the caller's return address does nothing and the method returns. A
                // return into 0x020B2B92 re-enters that block, any other address from 0x020B2B72
                // to 0x020B2BA3 throws, and the rest run as an indirect jump plus tail jump. The
                // unsigned subtraction makes the range one compare: 0x020B2B70 - 0x020B2B72 wraps
                // to 0xFFFFFFFE, so the entry address does not throw.
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_25, (temp_25 & 1u) != 0); if ((temp_25 & ~1u) != at_target) { if ((temp_25 & ~1u) == 0x020B2B92) goto L_020B2B92; if ((temp_25 & ~1u) - 0x020B2B72 < 0x32) throw Recomp.JumpError("FUN_020B2B70", 0x020B2B9E, temp_25); uint temp_26 = ctx.R14; Recomp.IndirectJump(ctx, temp_25); Recomp.TailJump(ctx, temp_26, at_target); }
                // Keeps every CPSR bit but bit 5, the Thumb bit. Bit 5 is set from bit 0 of the
                // return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((temp_25 & 1u) << 5), 0xFF);
            }
            
            /// <summary>
            /// Reads the word at offset 4 of the structure R0 points to. If it is 0x0A000020,
            /// 0x08000040 or 0x08004000, it calls FUN_020A5B2C with the shared word at 0x021A77F0,
            /// that matched word, the word at offset 8 and R3 = pointer + 12. It then calls
            /// FUN_020A4448 with the shared word and returns 1. Any other value returns 0 with no
            /// calls.
            /// </summary>
            public static void FUN_020B2BA4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020B2BA4);
                uint at_target = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020B2BC0)) goto L_020B2BC0;
                    if (Recomp.TakePendingResume(0x020B2BCC)) goto L_020B2BCC;
                    if (Recomp.TakePendingResume(0x020B2BD2)) goto L_020B2BD2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2BA0, 6, true);
                Recomp.NoteBlock(ctx, 0x020B2BA4);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020B2BA4);
                // Pushes R4 and LR into 8 bytes; R4 later carries the address 0x021A77F0 between
                // the two calls.
                uint r13_0 = ctx.R13;
                uint temp_5 = r13_0 - 8u;
                Memory.Write32(temp_5, ctx.R4);
                Memory.Write32(temp_5 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_5, 2, true);
                ctx.R13 = r13_0 - 8u;
                // R2 keeps the structure pointer because R0 is reused for each constant below.
                ctx.R2 = ctx.R0;
                ctx.R1 = Loads.Word(ctx.R2 + 4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2BD8);
                ctx.R0 = 0x0A000020u;
                uint temp_6 = ctx.R1;
                uint temp_7 = 0x0A000020u;
                // This compare sets only Z, since the branch tests equality alone; N, C and V keep
                // earlier values. A word of 0x08000040, for example, fails here and matches the
                // second test.
                uint temp_8 = temp_6 - temp_7; ctx.Z = temp_8 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2BC0, true);
                    goto L_020B2BC0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2BA0, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2BDC);
                ctx.R0 = 0x08000040u;
                temp_6 = ctx.R1;
                temp_7 = 0x08000040u;
                uint temp_9 = temp_6 - temp_7; ctx.Z = temp_9 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2BC0, true);
                    goto L_020B2BC0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2BA0, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2BE0);
                ctx.R0 = 0x08004000u;
                temp_6 = ctx.R1;
                temp_7 = 0x08004000u;
                // All three matches reach the same block with R1 still holding the matched word.
                uint temp_10 = temp_6 - temp_7; ctx.Z = temp_10 == 0u; ctx.C = temp_6 >= temp_7; ctx.V = (int)((temp_6 ^ temp_7) & (temp_6 ^ temp_10)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2BC0, true);
                    goto L_020B2BC0;
                }
                // No match: R0 = 0, then R4 and the return address are popped.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B2BA0, 2, true);
                uint temp_11 = 0x00000000u;
                ctx.N = (int)(temp_11) < 0; ctx.Z = temp_11 == 0u; ctx.R0 = temp_11;
                uint temp_12 = ctx.R13;
                uint temp_4 = temp_12;
                ctx.R4 = Memory.Read32(temp_4);
                uint temp_19 = Memory.Read32(temp_4 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_4, 2, false);
                ctx.R13 = temp_12 + 8;
                // Same return handling as the first routine, but a return into 0x020B2BC0
                // re-enters the matched block, and addresses from 0x020B2BA6 to 0x020B2BE7 throw.
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_19, (temp_19 & 1u) != 0); if ((temp_19 & ~1u) != at_target) { if ((temp_19 & ~1u) == 0x020B2BC0) goto L_020B2BC0; if ((temp_19 & ~1u) - 0x020B2BA6 < 0x42) throw Recomp.JumpError("FUN_020B2BA4", 0x020B2BBE, temp_19); uint temp_20 = ctx.R14; Recomp.IndirectJump(ctx, temp_19); Recomp.TailJump(ctx, temp_20, at_target); }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((temp_19 & 1u) << 5), 0xFF);
                // Ends the no-match path so it cannot fall into the matched block below.
                return;
            L_020B2BC0:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B2BC0, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2BE4);
                ctx.R4 = 0x021A77F0u;
                uint temp_13 = ctx.R2;
                uint temp_14 = 0x00000004u;
                // R3 = pointer + 4. The two reads and the advance by 8 act as a load-multiple with
                // writeback. With R2 = 0x02100000, R1 and R2 come from 0x02100004 and 0x02100008,
                // and R3 ends as 0x0210000C.
                uint temp_15 = temp_13 + temp_14; ctx.N = (int)(temp_15) < 0; ctx.Z = temp_15 == 0u; ctx.C = temp_15 < temp_13; ctx.V = (int)((temp_13 ^ temp_15) & (temp_14 ^ temp_15)) < 0; ctx.R3 = temp_15;
                ctx.R0 = Loads.Word(ctx.R4);
                uint temp_16 = ctx.R3;
                uint temp_3 = temp_16;
                ctx.R1 = Memory.Read32(temp_3);
                ctx.R2 = Memory.Read32(temp_3 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_3, 2, false);
                ctx.R3 = temp_16 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B2C, true);
                ctx.R14 = 0x020B2BCD;
                Recomp.PushActiveCall(0x020B2BCC);
                Funcs.FUN_020A5B2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2BCC)) return;
            L_020B2BCC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2BC0, 3, true);
                // R4 still holds 0x021A77F0 after the call, so the shared word is reloaded for
                // FUN_020A4448.
                ctx.R0 = Loads.Word(ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4448, true);
                ctx.R14 = 0x020B2BD3;
                Recomp.PushActiveCall(0x020B2BD2);
                Funcs.FUN_020A4448(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2BD2)) return;
            L_020B2BD2:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B2BC0, 2, true);
                // The matched path returns 1.
                uint temp_17 = 0x00000001u;
                ctx.N = (int)(temp_17) < 0; ctx.Z = temp_17 == 0u; ctx.R0 = temp_17;
                uint temp_18 = ctx.R13;
                uint temp_2 = temp_18;
                ctx.R4 = Memory.Read32(temp_2);
                uint temp_21 = Memory.Read32(temp_2 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_2, 2, false);
                ctx.R13 = temp_18 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_21, (temp_21 & 1u) != 0); if ((temp_21 & ~1u) != at_target) { if ((temp_21 & ~1u) == 0x020B2BC0) goto L_020B2BC0; if ((temp_21 & ~1u) - 0x020B2BA6 < 0x42) throw Recomp.JumpError("FUN_020B2BA4", 0x020B2BD4, temp_21); uint temp_22 = ctx.R14; Recomp.IndirectJump(ctx, temp_21); Recomp.TailJump(ctx, temp_22, at_target); }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((temp_21 & 1u) << 5), 0xFF);
            }
            
            /// <summary>
            /// Calls FUN_020A6148 with the shared word at 0x021A77F0 and R1 = 0xFFFFFFFE, and
            /// returns 0 if the result is negative. Otherwise it calls FUN_020B27A8 on the incoming
            /// R1 with 0xFFFFFFFE, then on the incoming R2 with 0xFFFFFFFF. Last comes FUN_020A5368
            /// with the shared word and R1 = 2, and the routine returns 1.
            /// </summary>
            public static void FUN_020B2BE8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020B2BE8);
                uint at_target = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020B2BFC)) goto L_020B2BFC;
                    if (Recomp.TakePendingResume(0x020B2C08)) goto L_020B2C08;
                    if (Recomp.TakePendingResume(0x020B2C10)) goto L_020B2C10;
                    if (Recomp.TakePendingResume(0x020B2C18)) goto L_020B2C18;
                    if (Recomp.TakePendingResume(0x020B2C1C)) goto L_020B2C1C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2BE0, 10, true);
                Recomp.NoteBlock(ctx, 0x020B2BE8);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020B2BE8);
                uint r13_1 = ctx.R13;
                // Pushes R3 through R7 and LR into 24 bytes; R4 to R7 carry values across the
                // calls and are restored on both exits.
                uint temp_33 = r13_1 - 24u;
                Memory.Write32(temp_33, ctx.R3);
                Memory.Write32(temp_33 + 4, ctx.R4);
                Memory.Write32(temp_33 + 8, ctx.R5);
                Memory.Write32(temp_33 + 12, ctx.R6);
                Memory.Write32(temp_33 + 16, ctx.R7);
                Memory.Write32(temp_33 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_33, 6, true);
                ctx.R13 = r13_1 - 24u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2C20);
                ctx.R6 = 0x021A77F0u;
                ctx.R7 = 0x00000001u;
                ctx.R0 = Loads.Word(ctx.R6);
                // R7 = ~1 = 0xFFFFFFFE, the R1 value for the first two calls, and plus one for the
                // third.
                ctx.R7 = ~ctx.R7;
                // The incoming R1 and R2 move to R5 and R4 so they survive FUN_020A6148.
                ctx.R5 = ctx.R1;
                ctx.R1 = ctx.R7;
                uint temp_34 = ctx.R2;
                uint temp_35 = 0x00000000u;
                uint temp_36 = temp_34 + temp_35; ctx.N = (int)(temp_36) < 0; ctx.Z = temp_36 == 0u; ctx.C = temp_36 < temp_34; ctx.V = (int)((temp_34 ^ temp_36) & (temp_35 ^ temp_36)) < 0; ctx.R4 = temp_36;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6148, true);
                ctx.R14 = 0x020B2BFD;
                Recomp.PushActiveCall(0x020B2BFC);
                Funcs.FUN_020A6148(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2BFC)) return;
            L_020B2BFC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2BE0, 2, true);
                uint temp_37 = ctx.R0;
                uint temp_38 = 0x00000000u;
                // N != V is a signed less-than against zero. R0 = 0xFFFFFFFF sets N with V clear
                // and branches to return 0; R0 = 0 or any positive value falls through. Z is left
                // alone because this test ignores it.
                uint temp_39 = temp_37 - temp_38; ctx.N = (int)(temp_39) < 0; ctx.C = temp_37 >= temp_38; ctx.V = (int)((temp_37 ^ temp_38) & (temp_37 ^ temp_39)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2C1C, true);
                    goto L_020B2C1C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2C00, 4, true);
                ctx.R0 = ctx.R5;
                uint temp_40 = ctx.R7;
                uint temp_41 = 0x00000000u;
                // R1 = R7 + 0, a copy of 0xFFFFFFFE with flags set that no branch reads.
                uint temp_42 = temp_40 + temp_41; ctx.N = (int)(temp_42) < 0; ctx.Z = temp_42 == 0u; ctx.C = temp_42 < temp_40; ctx.V = (int)((temp_40 ^ temp_42) & (temp_41 ^ temp_42)) < 0; ctx.R1 = temp_42;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B27A8, true);
                ctx.R14 = 0x020B2C09;
                Recomp.PushActiveCall(0x020B2C08);
                Funcs.FUN_020B27A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2C08)) return;
            L_020B2C08:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2C00, 4, true);
                ctx.R0 = ctx.R4;
                uint temp_43 = ctx.R7;
                uint temp_44 = 0x00000001u;
                // R1 = R7 + 1 = 0xFFFFFFFF while R7 stays 0xFFFFFFFE. 0xFFFFFFFE + 1 does not
                // carry, so C ends clear.
                uint temp_45 = temp_43 + temp_44; ctx.N = (int)(temp_45) < 0; ctx.Z = temp_45 == 0u; ctx.C = temp_45 < temp_43; ctx.V = (int)((temp_43 ^ temp_45) & (temp_44 ^ temp_45)) < 0; ctx.R1 = temp_45;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B27A8, true);
                ctx.R14 = 0x020B2C11;
                Recomp.PushActiveCall(0x020B2C10);
                Funcs.FUN_020B27A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2C10)) return;
            L_020B2C10:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2C00, 4, true);
                // R6 still holds 0x021A77F0, so the shared word is reloaded for the final call.
                ctx.R0 = Loads.Word(ctx.R6);
                uint temp_46 = 0x00000002u;
                ctx.N = (int)(temp_46) < 0; ctx.Z = temp_46 == 0u; ctx.R1 = temp_46;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5368, true);
                ctx.R14 = 0x020B2C19;
                Recomp.PushActiveCall(0x020B2C18);
                Funcs.FUN_020A5368(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2C18)) return;
            L_020B2C18:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B2C00, 2, true);
                // Success path: return 1 after popping all six words.
                uint temp_47 = 0x00000001u;
                ctx.N = (int)(temp_47) < 0; ctx.Z = temp_47 == 0u; ctx.R0 = temp_47;
                uint temp_48 = ctx.R13;
                uint temp_32 = temp_48;
                ctx.R3 = Memory.Read32(temp_32);
                ctx.R4 = Memory.Read32(temp_32 + 4);
                ctx.R5 = Memory.Read32(temp_32 + 8);
                ctx.R6 = Memory.Read32(temp_32 + 12);
                ctx.R7 = Memory.Read32(temp_32 + 16);
                uint temp_49 = Memory.Read32(temp_32 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_32, 6, false);
                ctx.R13 = temp_48 + 24;
                // Same return handling as above: a return into 0x020B2C1C re-enters the failure
                // block, and addresses from 0x020B2BEA to 0x020B2C23 throw.
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_49, (temp_49 & 1u) != 0); if ((temp_49 & ~1u) != at_target) { if ((temp_49 & ~1u) == 0x020B2C1C) goto L_020B2C1C; if ((temp_49 & ~1u) - 0x020B2BEA < 0x3A) throw Recomp.JumpError("FUN_020B2BE8", 0x020B2C1A, temp_49); uint temp_50 = ctx.R14; Recomp.IndirectJump(ctx, temp_49); Recomp.TailJump(ctx, temp_50, at_target); }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((temp_49 & 1u) << 5), 0xFF);
                // Stops the success path from running into the failure block.
                return;
            L_020B2C1C:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B2C00, 2, true);
                // Failure path, reached only when FUN_020A6148 returned a negative value: return 0
                // with the same six-word pop.
                uint temp_51 = 0x00000000u;
                ctx.N = (int)(temp_51) < 0; ctx.Z = temp_51 == 0u; ctx.R0 = temp_51;
                uint temp_52 = ctx.R13;
                uint temp_53 = temp_52;
                ctx.R3 = Memory.Read32(temp_53);
                ctx.R4 = Memory.Read32(temp_53 + 4);
                ctx.R5 = Memory.Read32(temp_53 + 8);
                ctx.R6 = Memory.Read32(temp_53 + 12);
                ctx.R7 = Memory.Read32(temp_53 + 16);
                uint temp_54 = Memory.Read32(temp_53 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_53, 6, false);
                ctx.R13 = temp_52 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_54, (temp_54 & 1u) != 0); if ((temp_54 & ~1u) != at_target) { if ((temp_54 & ~1u) == 0x020B2C1C) goto L_020B2C1C; if ((temp_54 & ~1u) - 0x020B2BEA < 0x3A) throw Recomp.JumpError("FUN_020B2BE8", 0x020B2C1E, temp_54); uint temp_55 = ctx.R14; Recomp.IndirectJump(ctx, temp_54); Recomp.TailJump(ctx, temp_55, at_target); }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((temp_54 & 1u) << 5), 0xFF);
            }
            
            /// <summary>
            /// Adds 4 to R0 and continues at 0x020A4430 in Thumb state with R14 unchanged, so the
            /// routine there returns straight to this routine's caller.
            /// </summary>
            public static void FUN_020B2C24(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020B2C24);
                uint at_target = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2C20, 3, true);
                Recomp.NoteBlock(ctx, 0x020B2C24);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020B2C24);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2C2C);
                // Bit 0 of 0x020A4431 marks a Thumb target; the comparisons below use the address
                // with that bit cleared.
                ctx.R3 = 0x020A4431u;
                uint temp_0 = ctx.R0;
                uint temp_1 = 0x00000004u;
                uint temp_2 = temp_0 + temp_1; ctx.N = (int)(temp_2) < 0; ctx.Z = temp_2 == 0u; ctx.C = temp_2 < temp_0; ctx.V = (int)((temp_0 ^ temp_2) & (temp_1 ^ temp_2)) < 0; ctx.R0 = temp_2;
                uint temp_3 = ctx.R3;
                // When the target differs from the caller's return address, it runs as an indirect
                // jump and then a tail jump; only targets from 0x020B2C26 to 0x020B2C2F, inside
                // this routine, throw.
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_3, (temp_3 & 1u) != 0); if ((temp_3 & ~1u) != at_target) { if ((temp_3 & ~1u) - 0x020B2C26 < 0xA) throw Recomp.JumpError("FUN_020B2C24", 0x020B2C28, temp_3); uint temp_4 = ctx.R14; Recomp.IndirectJump(ctx, temp_3); Recomp.TailJump(ctx, temp_4, at_target); }
                // Unlike the other epilogues, this one takes the Thumb bit from R14 rather than
                // from the jump target.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
            
        }
    }
}

/*
 * Runs one ARM9 routine as C#, copying each instruction's effect on registers, flags, memory and
 * the cycle count held in the shared RecompContext and Scheduler. It saves R3–R7 and R14, reserves
 * a 72-byte frame, and tests bits of the word at R4+116. Depending on those bits it calls other
 * routines, clears bit 5 of that word, scans three halfword slots for 62 and makes two calls
 * through addresses read from memory. The pending-resume table at the top can enter any listed
 * label directly. Every path ends in the epilogue at L22, which restores registers and returns,
 * re-enters a label, or jumps onward.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>ARM9 0x0205E5A8</summary>
            public static void FUN_0205E5A8(RecompContext ctx)
            {
                Recomp.NoteEntry(33940904u);
                // The return address has bit 0 cleared so the epilogue can compare it with the
                // popped value, also masked, whatever its Thumb bit. For example, R14 = 33941001
                // gives 33941000.
                uint ret_addr = ctx.R14 & ~1u;
                // When a resume is pending, the first address that TakePendingResume accepts picks
                // the label where execution continues. This skips the prologue, so R13 must
                // already point at this routine's 72-byte frame. If no address matches, execution
                // falls through and runs from the start.
                if (Recomp.HasPendingResume)
                {
                if (Recomp.TakePendingResume(33940926u)) goto L0;
                if (Recomp.TakePendingResume(33940928u)) goto L1;
                if (Recomp.TakePendingResume(33940934u)) goto L2;
                if (Recomp.TakePendingResume(33940950u)) goto L3;
                if (Recomp.TakePendingResume(33940952u)) goto L4;
                if (Recomp.TakePendingResume(33940968u)) goto L5;
                if (Recomp.TakePendingResume(33940978u)) goto L6;
                if (Recomp.TakePendingResume(33940992u)) goto L7;
                if (Recomp.TakePendingResume(33941016u)) goto L8;
                if (Recomp.TakePendingResume(33941038u)) goto L9;
                if (Recomp.TakePendingResume(33941046u)) goto L10;
                if (Recomp.TakePendingResume(33941058u)) goto L11;
                if (Recomp.TakePendingResume(33941076u)) goto L12;
                if (Recomp.TakePendingResume(33941086u)) goto L13;
                if (Recomp.TakePendingResume(33941102u)) goto L14;
                if (Recomp.TakePendingResume(33941116u)) goto L15;
                if (Recomp.TakePendingResume(33941126u)) goto L16;
                if (Recomp.TakePendingResume(33941150u)) goto L17;
                if (Recomp.TakePendingResume(33941152u)) goto L18;
                if (Recomp.TakePendingResume(33941158u)) goto L19;
                if (Recomp.TakePendingResume(33941176u)) goto L20;
                if (Recomp.TakePendingResume(33941188u)) goto L21;
                if (Recomp.TakePendingResume(33941194u)) goto L22;
                }
                // The cycle count is charged before the entry block is noted. Events are handled
                // whenever the count has reached NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(33940896u, 9, true);
                Recomp.NoteBlock(ctx, 33940904u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33940904u);
                // The six stores and the drop of 24 copy an ARM push of R3–R7 and R14. The lowest
                // address gets R3 and the highest gets R14, which is the order the epilogue reads
                // them back.
                uint v1 = ctx.R13;
                uint v2 = v1 - 24u;
                Memory.Write32(v2 + 0u, ctx.R3);
                Memory.Write32(v2 + 4u, ctx.R4);
                Memory.Write32(v2 + 8u, ctx.R5);
                Memory.Write32(v2 + 12u, ctx.R6);
                Memory.Write32(v2 + 16u, ctx.R7);
                Memory.Write32(v2 + 20u, ctx.R14);
                // Sequential stores cost less than separate ones, so the saving is taken back off
                // the cycles already charged.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(v2, 6, true);
                ctx.R13 = v1 - 24u;
                // The 72-byte frame lies below the saved registers. R7 later points at SP+8 inside
                // it, and the epilogue must add these 72 bytes back before it pops.
                ctx.R13 = ctx.R13 - 72u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33941200u);
                // R4 keeps this base until L19 reuses it. Offset 116 is read as a flag word and
                // offset 88 as a word that must be nonzero for the main work to run.
                ctx.R4 = 35242104u;
                // 2 shifted left by 14 gives 32768, a mask for bit 15 of the flag word.
                ctx.R0 = 2u;
                ctx.R1 = Loads.Word(ctx.R4 + 116u);
                ctx.R0 = ctx.R0 << 14;
                // R2 keeps a copy of the flag word from before any call. The bit 5 test after L2
                // reads this copy, not a fresh load.
                ctx.R2 = Loads.Word(ctx.R4 + 116u);
                // If bit 15 is clear, the jump to L0 makes R0 = 0; otherwise R0 = 1. L1 then sends
                // R0 = 1 straight to L21, so only the final FUN_020622DC call and the epilogue
                // run.
                uint v3 = (uint)(ctx.R0 & ctx.R1);
                ctx.Z = v3 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33940926u, true);
                    goto L0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33940896u, 2, true);
                ctx.R0 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33940928u, true);
                goto L1;
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33940896u, 1, true);
                ctx.R0 = 0u;
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33940928u, 2, true);
                // This is an ARM compare with zero. Because the subtrahend is 0, C is always set
                // and V is always clear, so only Z, set when R0 is 0, decides the branch.
                uint v4 = ctx.R0;
                uint v5 = (uint)(0u);
                uint v6 = (uint)(v4 - v5);
                ctx.Z = v6 == 0u;
                ctx.C = v4 >= v5;
                ctx.V = ((int)(v4 ^ v5) & (int)(v4 ^ v6)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33940934u, true);
                    goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33940928u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33941188u, true);
                goto L21;
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33940928u, 3, true);
                // If the word at R4+88 is zero, control goes straight to L22. This path skips even
                // the FUN_020622DC call.
                ctx.R0 = Loads.Word(ctx.R4 + 88u);
                uint v7 = ctx.R0;
                uint v8 = (uint)(0u);
                uint v9 = (uint)(v7 - v8);
                ctx.N = (int)v9 < 0;
                ctx.Z = v9 == 0u;
                ctx.C = v7 >= v8;
                ctx.V = ((int)(v7 ^ v8) & (int)(v7 ^ v9)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33941194u, true);
                    goto L22;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33940928u, 3, true);
                // This tests bit 5 (mask 32) of the early copy in R2. If the bit is clear, L3 sets
                // R0 to 0 and the test at L4 leaves through L22.
                ctx.R0 = 32u;
                uint v10 = (uint)(ctx.R0 & ctx.R2);
                ctx.Z = v10 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33940950u, true);
                    goto L3;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33940928u, 2, true);
                ctx.R0 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33940952u, true);
                goto L4;
            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(33940928u, 1, true);
                ctx.R0 = 0u;
            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33940928u, 2, true);
                uint v11 = ctx.R0;
                uint v12 = (uint)(0u);
                uint v13 = (uint)(v11 - v12);
                ctx.N = (int)v13 < 0;
                ctx.Z = v13 == 0u;
                ctx.C = v11 >= v12;
                ctx.V = ((int)(v11 ^ v12) & (int)(v11 ^ v13)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33941194u, true);
                    goto L22;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33940928u, 2, true) + CPUTiming.FetchCycles(33940960u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33941204u);
                // The arguments are R0 = 34601491, R1 = 3290 and R2 = 1.
                ctx.R0 = 34601491u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33941208u);
                ctx.R1 = 3290u;
                ctx.R2 = 1u;
                uint v14 = 1u;
                ctx.N = (int)v14 < 0;
                ctx.Z = v14 == 0u;
                // R5 = 1 serves as a flag. The bit 1 test after the next call may clear it, and L7
                // reads it.
                ctx.R5 = v14;
                Scheduler.Cycles += CPUTiming.JumpCycles(33724556u, true);
                // The link value is the call site 33940968 plus 1, which sets the Thumb bit.
                // PushActiveCall and TryResumeAt take the even address, which is also the L5 entry
                // in the resume table.
                ctx.R14 = 33940969u;
                Recomp.PushActiveCall(33940968u);
                Funcs.FUN_0202988C(ctx);
                Recomp.PopActiveCall();
                // If unwinding is in progress and this call site is not accepted for resuming, the
                // routine returns at once and leaves its frame on the emulated stack. Otherwise
                // execution falls into L5.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33940968u)) return;
            L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(33940960u, 5, true);
                uint v15 = ctx.R0;
                uint v16 = (uint)(0u);
                uint v17 = (uint)(v15 + v16);
                ctx.N = (int)v17 < 0;
                ctx.Z = v17 == 0u;
                ctx.C = v17 < v15;
                ctx.V = ((int)(v15 ^ v17) & (int)(v16 ^ v17)) < 0;
                // The result of FUN_0202988C is copied to R6 and held for the second FUN_0202988C
                // call after L11.
                ctx.R6 = v17;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33941212u);
                // R0 = the word at 34601228+92, passed to FUN_02026C94.
                ctx.R0 = 34601228u;
                ctx.R0 = Loads.Word(ctx.R0 + 92u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33713300u, true);
                ctx.R14 = 33940979u;
                Recomp.PushActiveCall(33940978u);
                Funcs.FUN_02026C94(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33940978u)) return;
            L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33940960u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33941216u);
                ctx.R1 = 35242232u;
                // The result of FUN_02026C94 is stored at 35242232+28. L8 and L10 read it back as
                // R1.
                Memory.Write32(ctx.R1 + 28u, ctx.R0);
                // The flag word is read again here, so any change made by the calls above is seen.
                // If bit 1 is set, R5 drops from 1 to 0 and L7 skips the FUN_0202D55C/FUN_0202EA00
                // pair.
                ctx.R1 = Loads.Word(ctx.R4 + 116u);
                ctx.R0 = 2u;
                uint v18 = (uint)(ctx.R0 & ctx.R1);
                ctx.Z = v18 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33940992u, true);
                    goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33940960u, 1, true);
                ctx.R5 = 0u;
            L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(33940992u, 2, true);
                uint v19 = ctx.R5;
                uint v20 = (uint)(0u);
                uint v21 = (uint)(v19 - v20);
                ctx.Z = v21 == 0u;
                ctx.C = v19 >= v20;
                ctx.V = ((int)(v19 ^ v20) & (int)(v19 ^ v21)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33941038u, true);
                    goto L9;
                }
                // The words at SP and SP+4 are zeroed before the call. R7 = SP+8, which points
                // into the reserved frame, is passed in R0 and reused for FUN_0202EA00.
                Scheduler.Cycles += CPUTiming.FetchCycles(33940992u, 10, true);
                ctx.R5 = 0u;
                Memory.Write32(ctx.R13 + 0u, ctx.R5);
                ctx.R7 = ctx.R13 + 8u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33941220u);
                ctx.R1 = 35242744u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33941224u);
                ctx.R2 = 34601507u;
                // The arguments are R1 = 35242744, R2 = 34601507 and R3 = 0, and R0 is R7 passed
                // through an add of zero.
                Memory.Write32(ctx.R13 + 4u, ctx.R5);
                uint v22 = ctx.R7;
                uint v23 = (uint)(0u);
                uint v24 = (uint)(v22 + v23);
                ctx.C = v24 < v22;
                ctx.V = ((int)(v22 ^ v24) & (int)(v23 ^ v24)) < 0;
                ctx.R0 = v24;
                uint v25 = (uint)(0u);
                ctx.N = (int)v25 < 0;
                ctx.Z = v25 == 0u;
                ctx.R3 = v25;
                Scheduler.Cycles += CPUTiming.JumpCycles(33740124u, true);
                ctx.R14 = 33941017u;
                Recomp.PushActiveCall(33941016u);
                Funcs.FUN_0202D55C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941016u)) return;
            L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33940992u, 4, true) + CPUTiming.FetchCycles(33941024u, 7, true);
                // R5 is still 0, so the two stack words are zeroed again before the second call.
                Memory.Write32(ctx.R13 + 0u, ctx.R5);
                Memory.Write32(ctx.R13 + 4u, ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33941216u);
                ctx.R1 = 35242232u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33941212u);
                ctx.R2 = 34601228u;
                // R1 is the value FUN_02026C94 stored, R2 is the word at 34601228+92 loaded again,
                // and R0 is the same SP+8 pointer.
                ctx.R3 = Loads.Word(ctx.R4 + 88u);
                ctx.R1 = Loads.Word(ctx.R1 + 28u);
                ctx.R2 = Loads.Word(ctx.R2 + 92u);
                ctx.R0 = ctx.R7;
                uint v26 = ctx.R3;
                uint v27 = (uint)(32u);
                uint v28 = (uint)(v26 + v27);
                ctx.N = (int)v28 < 0;
                ctx.Z = v28 == 0u;
                ctx.C = v28 < v26;
                ctx.V = ((int)(v26 ^ v28) & (int)(v27 ^ v28)) < 0;
                // R3 is the word at R4+88 plus 32. For example, 4096 becomes 4128.
                ctx.R3 = v28;
                Scheduler.Cycles += CPUTiming.JumpCycles(33745408u, true);
                ctx.R14 = 33941039u;
                Recomp.PushActiveCall(33941038u);
                Funcs.FUN_0202EA00(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941038u)) return;
            L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(33941024u, 4, true);
                // The call gets R0 = 1. R5 is set to 1 again, so the bit 1 test after L12 starts
                // from 1 whichever way L7 went.
                ctx.R0 = 1u;
                uint v29 = 1u;
                ctx.N = (int)v29 < 0;
                ctx.Z = v29 == 0u;
                ctx.R5 = v29;
                Scheduler.Cycles += CPUTiming.JumpCycles(34414972u, true);
                ctx.R14 = 33941047u;
                Recomp.PushActiveCall(33941046u);
                Funcs.FUN_020D217C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941046u)) return;
            L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(33941024u, 5, true) + CPUTiming.FetchCycles(33941056u, 1, true);
                // R0 = the word at R4+88. R2 is read from offset 60 of the block whose address is
                // the first word at R0, and R1 is the value stored at 35242232+28.
                ctx.R0 = Loads.Word(ctx.R4 + 88u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33941216u);
                ctx.R1 = 35242232u;
                ctx.R2 = Loads.Word(ctx.R0 + 0u);
                ctx.R1 = Loads.Word(ctx.R1 + 28u);
                ctx.R2 = Loads.Word(ctx.R2 + 60u);
                uint addr60 = (uint)ctx.R2;
                ctx.R14 = 33941059u;
                // The target in R2 is run through LookupFunc. Bit 0 of the address tells
                // JumpCycles whether the target is Thumb code.
                Scheduler.Cycles += CPUTiming.JumpCycles(addr60, (addr60 & 1u) != 0u);
                ctx.R14 = 33941059u;
                Recomp.LookupFunc(addr60).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941058u)) return;
            L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(33941056u, 9, true);
                // This read-modify-write clears bit 5 of the flag word. For example, 33 becomes 1.
                // This is the bit tested after L2, so a later run with bit 15 clear stops at L4.
                ctx.R1 = Loads.Word(ctx.R4 + 116u);
                ctx.R0 = 32u;
                ctx.R1 = (uint)(ctx.R1 & ~ctx.R0);
                Memory.Write32(ctx.R4 + 116u, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33941204u);
                // FUN_0202988C is called again with R1 = 3304, and R2 = R6 passes back the value
                // the first call returned.
                ctx.R0 = 34601491u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33941228u);
                ctx.R1 = 3304u;
                uint v30 = ctx.R6;
                uint v31 = (uint)(0u);
                uint v32 = (uint)(v30 + v31);
                ctx.N = (int)v32 < 0;
                ctx.Z = v32 == 0u;
                ctx.C = v32 < v30;
                ctx.V = ((int)(v30 ^ v32) & (int)(v31 ^ v32)) < 0;
                ctx.R2 = v32;
                Scheduler.Cycles += CPUTiming.JumpCycles(33724556u, true);
                ctx.R14 = 33941077u;
                Recomp.PushActiveCall(33941076u);
                Funcs.FUN_0202988C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941076u)) return;
            L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(33941056u, 4, true);
                // The sense is reversed from the test after L6: here a clear bit 1 sets R5 = 0,
                // and L13 then jumps to L21.
                ctx.R1 = Loads.Word(ctx.R4 + 116u);
                ctx.R0 = 2u;
                uint v33 = (uint)(ctx.R0 & ctx.R1);
                ctx.Z = v33 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33941086u, true);
                    goto L13;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33941056u, 1, true);
                ctx.R5 = 0u;
            L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(33941056u, 1, true) + CPUTiming.FetchCycles(33941088u, 1, true);
                uint v34 = ctx.R5;
                uint v35 = (uint)(0u);
                uint v36 = (uint)(v34 - v35);
                ctx.Z = v36 == 0u;
                ctx.C = v34 >= v35;
                ctx.V = ((int)(v34 ^ v35) & (int)(v34 ^ v36)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33941188u, true);
                    goto L21;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33941088u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33941232u);
                // The arguments are R0 = 775 and R1 = 0. R6 keeps 775 for the second call, and R5
                // = 0 is later passed in R1 and starts the slot scan.
                ctx.R6 = 775u;
                ctx.R1 = 0u;
                uint v37 = ctx.R6;
                uint v38 = (uint)(0u);
                uint v39 = (uint)(v37 + v38);
                ctx.C = v39 < v37;
                ctx.V = ((int)(v37 ^ v39) & (int)(v38 ^ v39)) < 0;
                ctx.R0 = v39;
                uint v40 = (uint)(0u);
                ctx.N = (int)v40 < 0;
                ctx.Z = v40 == 0u;
                ctx.R5 = v40;
                Scheduler.Cycles += CPUTiming.JumpCycles(34381412u, true);
                ctx.R14 = 33941103u;
                Recomp.PushActiveCall(33941102u);
                Funcs.FUN_020C9E64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941102u)) return;
            L14:
                Scheduler.Cycles += CPUTiming.FetchCycles(33941088u, 2, true);
                // A zero result from the first FUN_020C9E64 call skips to L21.
                uint v41 = ctx.R0;
                uint v42 = (uint)(0u);
                uint v43 = (uint)(v41 - v42);
                ctx.Z = v43 == 0u;
                ctx.C = v41 >= v42;
                ctx.V = ((int)(v41 ^ v42) & (int)(v41 ^ v43)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33941188u, true);
                    goto L21;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33941088u, 5, true);
                // The second call uses R6 plus 16, which is 791 when R6 still holds 775, with R1 =
                // R5 = 0.
                ctx.R6 = ctx.R6 + 16u;
                ctx.R0 = ctx.R6;
                uint v44 = ctx.R5;
                uint v45 = (uint)(0u);
                uint v46 = (uint)(v44 + v45);
                ctx.N = (int)v46 < 0;
                ctx.Z = v46 == 0u;
                ctx.C = v46 < v44;
                ctx.V = ((int)(v44 ^ v46) & (int)(v45 ^ v46)) < 0;
                ctx.R1 = v46;
                Scheduler.Cycles += CPUTiming.JumpCycles(34381412u, true);
                ctx.R14 = 33941117u;
                Recomp.PushActiveCall(33941116u);
                Funcs.FUN_020C9E64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941116u)) return;
            L15:
                Scheduler.Cycles += CPUTiming.FetchCycles(33941088u, 2, true);
                uint v47 = ctx.R0;
                uint v48 = (uint)(0u);
                uint v49 = (uint)(v47 - v48);
                ctx.Z = v49 == 0u;
                ctx.C = v47 >= v48;
                ctx.V = ((int)(v47 ^ v48) & (int)(v47 ^ v49)) < 0;
                // Only a zero result from the second call goes on to the scan; any nonzero result
                // goes to L21.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33941188u, true);
                    goto L21;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33941120u, 3, true);
                // R2 is the word at R4+88 and R0 = 1528 is the slot offset. The jump to L18 tests
                // the index before the first slot is read.
                ctx.R2 = Loads.Word(ctx.R4 + 88u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33941236u);
                ctx.R0 = 1528u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33941152u, true);
                goto L18;
            L16:
                Scheduler.Cycles += CPUTiming.FetchCycles(33941120u, 5, true);
                // Events are checked at the head of every scan iteration, not only on entry.
                Recomp.NoteBlock(ctx, 33941126u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33941126u);
                // This reads the halfword at R2 + 1528 + 2×R5. For example, R5 = 2 reads R2+1532.
                ctx.R1 = ctx.R5 << 1;
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R0);
                // A slot that does not hold 62 goes to L17, which moves to the next index.
                uint v50 = (uint)(ctx.R1 - 62u);
                ctx.Z = v50 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33941150u, true);
                    goto L17;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33941120u, 7, true);
                // On a match, R0 = R2 + 1536 (6 shifted left by 8) + 80×R5. For example, R5 = 1
                // gives R2+1616. The result goes to L19 as a nonzero pointer unless the sum wraps
                // to zero.
                ctx.R0 = 6u;
                ctx.R0 = ctx.R0 << 8;
                ctx.R1 = ctx.R2 + ctx.R0;
                ctx.R0 = 80u;
                uint v51 = (uint)(ctx.R5 * ctx.R0);
                ctx.R0 = v51;
                ctx.R0 = ctx.R1 + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33941158u, true);
                goto L19;
            L17:
                Scheduler.Cycles += CPUTiming.FetchCycles(33941120u, 1, true);
                ctx.R5 = ctx.R5 + 1u;
            L18:
                Scheduler.Cycles += CPUTiming.FetchCycles(33941152u, 2, true);
                // N ≠ V is a signed R5 < 3 test. Starting from 0, the scan visits 0, 1 and 2; an
                // index of 3 or more stops it.
                uint v52 = ctx.R5;
                uint v53 = (uint)(3u);
                uint v54 = (uint)(v52 - v53);
                ctx.N = (int)v54 < 0;
                ctx.V = ((int)(v52 ^ v53) & (int)(v52 ^ v54)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33941126u, true);
                    goto L16;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33941152u, 1, true);
                // When no slot matched, R0 = 0, so the test at L19 jumps to L21.
                ctx.R0 = 0u;
            L19:
                Scheduler.Cycles += CPUTiming.FetchCycles(33941152u, 2, true);
                uint v55 = ctx.R0;
                uint v56 = (uint)(0u);
                uint v57 = (uint)(v55 - v56);
                ctx.Z = v57 == 0u;
                ctx.C = v55 >= v56;
                ctx.V = ((int)(v55 ^ v56) & (int)(v55 ^ v57)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33941188u, true);
                    goto L21;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33941152u, 7, true);
                // R4 stops being the base here: it becomes the word at offset 28 of the block
                // whose address is the first word of the found entry. The call keeps R0 as the
                // entry and passes R1 = 69, R2 = 65 and R3 = 0.
                ctx.R4 = Loads.Word(ctx.R0 + 0u);
                ctx.R1 = 69u;
                ctx.R4 = Loads.Word(ctx.R4 + 28u);
                ctx.R2 = 65u;
                ctx.R3 = 0u;
                uint v58 = (uint)(0u);
                ctx.N = (int)v58 < 0;
                ctx.Z = v58 == 0u;
                // R5 = 0 is passed later as R2 to FUN_02033404.
                ctx.R5 = v58;
                uint addr152 = (uint)ctx.R4;
                ctx.R14 = 33941177u;
                Scheduler.Cycles += CPUTiming.JumpCycles(addr152, (addr152 & 1u) != 0u);
                ctx.R14 = 33941177u;
                Recomp.LookupFunc(addr152).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941176u)) return;
            L20:
                Scheduler.Cycles += CPUTiming.FetchCycles(33941152u, 2, true);
                uint v59 = ctx.R0;
                uint v60 = (uint)(0u);
                uint v61 = (uint)(v59 - v60);
                ctx.Z = v61 == 0u;
                ctx.C = v59 >= v60;
                ctx.V = ((int)(v59 ^ v60) & (int)(v59 ^ v61)) < 0;
                // If the indirect call returns zero, FUN_02033404 is skipped.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33941188u, true);
                    goto L21;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33941152u, 2, true) + CPUTiming.FetchCycles(33941184u, 2, true);
                // The arguments are R1 = 2 and R2 = R5, which is 0 here.
                ctx.R1 = 2u;
                uint v62 = ctx.R5;
                uint v63 = (uint)(0u);
                uint v64 = (uint)(v62 + v63);
                ctx.N = (int)v64 < 0;
                ctx.Z = v64 == 0u;
                ctx.C = v64 < v62;
                ctx.V = ((int)(v62 ^ v64) & (int)(v63 ^ v64)) < 0;
                ctx.R2 = v64;
                Scheduler.Cycles += CPUTiming.JumpCycles(33764356u, true);
                ctx.R14 = 33941189u;
                Recomp.PushActiveCall(33941188u);
                Funcs.FUN_02033404(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941188u)) return;
            L21:
                Scheduler.Cycles += CPUTiming.FetchCycles(33941184u, 3, true);
                uint v65 = 1u;
                ctx.N = (int)v65 < 0;
                ctx.Z = v65 == 0u;
                // FUN_020622DC gets R0 = 1. Every path reaches this call except the two exits that
                // go straight to L22.
                ctx.R0 = v65;
                Scheduler.Cycles += CPUTiming.JumpCycles(33956572u, true);
                ctx.R14 = 33941195u;
                Recomp.PushActiveCall(33941194u);
                Funcs.FUN_020622DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941194u)) return;
            // The epilogue is a loop because a popped return address can send control back into
            // this routine.
            L22:
                uint v68;
                uint addr33;
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33941184u, 2, true);
                    // The 72 bytes are released first, so the pop reads the registers saved on
                    // entry.
                    ctx.R13 = ctx.R13 + 72u;
                    uint v66 = ctx.R13;
                    uint v67 = v66;
                    ctx.R3 = Memory.Read32(v67 + 0u);
                    ctx.R4 = Memory.Read32(v67 + 4u);
                    ctx.R5 = Memory.Read32(v67 + 8u);
                    ctx.R6 = Memory.Read32(v67 + 12u);
                    ctx.R7 = Memory.Read32(v67 + 16u);
                    // v68 is the saved R14, which serves as the return target.
                    v68 = Memory.Read32(v67 + 20u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(v67, 6, false);
                    // R13 gets back the value it had on entry.
                    ctx.R13 = v66 + 24u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(v68, (v68 & 1u) != 0u);
                    // If the popped address, with bit 0 cleared, equals the entry R14, this is a
                    // plain return. L23 then updates the Thumb bit.
                    if ((uint)(v68 & ~1u) == ret_addr)
                    {
                        goto L23;
                    }
                    addr33 = (uint)(v68 & ~1u);
                    // A binary search over label addresses resumes at the matching label. An
                    // address of 33941194, the L22 entry, matches no case and runs the pop again
                    // through the while test. Any other address leaves the loop.
                    if (addr33 <= 33941058u)
                    {
                        if (addr33 <= 33940950u)
                        {
                            if (addr33 <= 33940928u)
                            {
                                switch (addr33)
                                {
                                case 33940926u: goto L0;
                                case 33940928u: goto L1;
                                }
                            }
                            else
                            {
                                switch (addr33)
                                {
                                case 33940934u: goto L2;
                                case 33940950u: goto L3;
                                }
                            }
                        }
                        else
                        {
                            if (addr33 <= 33940992u)
                            {
                                switch (addr33)
                                {
                                case 33940952u: goto L4;
                                case 33940992u: goto L7;
                                }
                            }
                            else
                            {
                                switch (addr33)
                                {
                                case 33941038u: goto L9;
                                case 33941058u: goto L11;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (addr33 <= 33941152u)
                        {
                            if (addr33 <= 33941126u)
                            {
                                switch (addr33)
                                {
                                case 33941086u: goto L13;
                                case 33941126u: goto L16;
                                }
                            }
                            else
                            {
                                switch (addr33)
                                {
                                case 33941150u: goto L17;
                                case 33941152u: goto L18;
                                }
                            }
                        }
                        else
                        {
                            if (addr33 <= 33941176u)
                            {
                                switch (addr33)
                                {
                                case 33941158u: goto L19;
                                case 33941176u: goto L20;
                                }
                            }
                            else
                            {
                                switch (addr33)
                                {
                                case 33941188u: goto L21;
                                }
                            }
                        }
                    }
                }
                while (addr33 == 33941194u);
                // Unsigned subtraction makes this a range test covering 33940906 up to 33941239.
                // For example, 33941000 gives 94 and throws, while 33940900 wraps to a huge value
                // and passes.
                if ((uint)(v68 & ~1u) - 33940906u < 334u) throw Recomp.JumpError("FUN_0205E5A8", 33941196u, v68);
                // R14 is saved before IndirectJump, so TailJump receives the value from before the
                // jump along with the entry return address.
                uint lr196 = ctx.R14;
                Recomp.IndirectJump(ctx, v68);
                Recomp.TailJump(ctx, lr196, ret_addr);
            // CPSR bit 5 is the ARM Thumb state bit. It is rewritten from bit 0 of the return
            // address while the other bits are kept.
            L23:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((v68 & 1u) << 5), 0xFF);
            }
        }
    }
}

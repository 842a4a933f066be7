/*
 * Runs a guest routine against the emulated CPU state in ctx, charging cycle costs to Scheduler
 * and reading and writing guest memory through Memory and Loads. It saves R3–R7 and the return
 * address, reserves a 16-byte local block, calls FUN_020A532C and then FUN_02032D04 with that
 * block, and branches on the second result. On a zero result it makes indirect calls through the
 * word at offset 44 of a table reached from the pointer stored at 35242192, passes any nonzero
 * results to FUN_02033404, clears a ten-entry table at 36154900 and calls FUN_020D33EC. On a
 * nonzero result it takes one of two paths, ending in FUN_0206A638 or in FUN_020D1B1C and
 * FUN_020CCB88. Each call site records a resume address so the Recomp runtime can unwind and later
 * re-enter at the matching label, and the epilogue sets R0 to 0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// The argument arrives in ctx.R0 and the caller's return address in ctx.R14. Its low bit
        /// is cleared into retAddr so the epilogue can tell a normal return from other popped
        /// addresses. Labels L0–L26 mark each point where a call returns or a branch lands.
        /// </summary>
        public static void FUN_020D32BC(RecompContext ctx)
        {
            Recomp.NoteEntry(34419388);
            uint retAddr = ctx.R14 & ~1u;
            // When the runtime is re-entering after an unwind, each TakePendingResume checks one
            // call-return address and jumps straight to the label after that call. The prologue is
            // skipped, so the guest stack must already hold the frame it built.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34419398)) goto L0;
                if (Recomp.TakePendingResume(34419418)) goto L1;
                if (Recomp.TakePendingResume(34419438)) goto L2;
                if (Recomp.TakePendingResume(34419456)) goto L3;
                if (Recomp.TakePendingResume(34419458)) goto L4;
                if (Recomp.TakePendingResume(34419462)) goto L5;
                if (Recomp.TakePendingResume(34419468)) goto L6;
                if (Recomp.TakePendingResume(34419482)) goto L7;
                if (Recomp.TakePendingResume(34419486)) goto L8;
                if (Recomp.TakePendingResume(34419504)) goto L9;
                if (Recomp.TakePendingResume(34419516)) goto L10;
                if (Recomp.TakePendingResume(34419522)) goto L11;
                if (Recomp.TakePendingResume(34419536)) goto L12;
                if (Recomp.TakePendingResume(34419548)) goto L13;
                if (Recomp.TakePendingResume(34419564)) goto L14;
                if (Recomp.TakePendingResume(34419578)) goto L15;
                if (Recomp.TakePendingResume(34419582)) goto L16;
                if (Recomp.TakePendingResume(34419598)) goto L17;
                if (Recomp.TakePendingResume(34419602)) goto L18;
                if (Recomp.TakePendingResume(34419604)) goto L19;
                if (Recomp.TakePendingResume(34419630)) goto L20;
                if (Recomp.TakePendingResume(34419632)) goto L21;
                if (Recomp.TakePendingResume(34419646)) goto L22;
                if (Recomp.TakePendingResume(34419650)) goto L23;
                if (Recomp.TakePendingResume(34419654)) goto L24;
                if (Recomp.TakePendingResume(34419666)) goto L25;
                if (Recomp.TakePendingResume(34419670)) goto L26;
            }
            // Charges the fetch cost of the first instructions, then NoteBlock and the event check
            // let scheduled events run before the routine's body.
            Scheduler.Cycles += CPUTiming.FetchCycles(34419360u, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34419392u, 3, true);
            Recomp.NoteBlock(ctx, 34419388);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34419388);
            // Pushes R3–R7 and R14 as six consecutive words below SP, lowest register at the
            // lowest address. SP then drops by 24 and by 16 more, so the locals sit at SP+0..15
            // and the saved registers at SP+16..39.
            var sp2 = ctx.R13;
            var addr4 = sp2 - 24u;
            Memory.Write32(addr4, ctx.R3);
            Memory.Write32(addr4 + 4u, ctx.R4);
            Memory.Write32(addr4 + 8u, ctx.R5);
            Memory.Write32(addr4 + 12u, ctx.R6);
            Memory.Write32(addr4 + 16u, ctx.R7);
            Memory.Write32(addr4 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr4, 6, true);
            ctx.R13 = sp2 - 24u;
            ctx.R13 -= 16;
            {
                // Copies the argument into R4 as an add of zero, setting N and Z from it and
                // clearing C and V. The code stores R4 after the call, so it relies on R4 keeping
                // the argument across FUN_020A532C.
                var v7 = ctx.R0;
                var v8 = 0u;
                var v9 = v7 + v8;
                ctx.N = (int)v9 < 0;
                ctx.Z = v9 == 0;
                ctx.C = v9 < v7;
                ctx.V = (int)((v7 ^ v9) & (v8 ^ v9)) < 0;
                ctx.R4 = v9;
            }
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
                // The return address is the call's address plus 1; the set low bit marks Thumb
                // state. PushActiveCall records the even address, which is the one an unwind
                // resumes at.
                ctx.R14 = 34419399u;
                Recomp.PushActiveCall(34419398);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If the callee left the runtime unwinding, TryResumeAt decides whether execution
                // continues at L0. When it returns false this method returns at once and the
                // unwind carries on into its caller. Every call below follows the same pattern.
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34419398)) return;
                }
            }
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419392u, 10, true);
            // Builds the local block: words 0 and 2 hold the result of FUN_020A532C, and words 1
            // and 3 hold the argument. R0 points at the block and R1 is 0 for FUN_02032D04. R4 is
            // cleared so it can supply zero arguments later.
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            {
                var v10 = ctx.R1;
                var v11 = 0u;
                var v12 = v10 + v11;
                ctx.C = v12 < v10;
                ctx.V = (int)((v10 ^ v12) & (v11 ^ v12)) < 0;
                ctx.R0 = v12;
            }
            ctx.R1 = 0u;
            Memory.Write32(ctx.R13 + 12u, ctx.R4);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            {
                var v13 = 0u;
                ctx.N = (int)v13 < 0;
                ctx.Z = v13 == 0;
                ctx.R4 = v13;
            }
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 34419419u;
                Recomp.PushActiveCall(34419418);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34419418)) return;
                }
            }
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419392u, 2, true);
            {
                var v14 = ctx.R0;
                ctx.Z = v14 == 0;
            }
            // A nonzero result from FUN_02032D04 goes to L19; zero continues into the
            // indirect-call path.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34419604u, true);
                goto L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34419392u, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34419424u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34419676u);
            // Follows two pointers: the word at 35242192 gives a structure in R0, and its first
            // word gives a table. The word at offset 44 of that table is the function called, with
            // R0 still the structure, R1 = 83, R2 = 65 and R3 = R4.
            ctx.R0 = 35242192u;
            {
                var v15 = ctx.R4;
                var v16 = 0u;
                var v17 = v15 + v16;
                ctx.C = v17 < v15;
                ctx.V = (int)((v15 ^ v17) & (v16 ^ v17)) < 0;
                ctx.R3 = v17;
            }
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = 83u;
            ctx.R4 = Loads.Word(ctx.R0);
            {
                var v18 = 65u;
                ctx.N = (int)v18 < 0;
                ctx.Z = v18 == 0;
                ctx.R2 = v18;
            }
            ctx.R4 = Loads.Word(ctx.R4 + 44u);
            {
                var t = ctx.R4;
                ctx.R14 = 34419439u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1u) != 0);
                ctx.R14 = 34419439u;
                // LookupFunc maps the guest address in R4 to a host delegate. The target's low bit
                // selects Thumb timing in JumpCycles.
                Recomp.LookupFunc(t)(ctx);
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34419438)) return;
                }
            }
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419424u, 2, true);
            {
                // The result moves to R4, and zero skips every use of it by going to L8.
                var v19 = ctx.R0;
                var v20 = 0u;
                var v21 = v19 + v20;
                ctx.Z = v21 == 0;
                ctx.C = v21 < v19;
                ctx.V = (int)((v19 ^ v21) & (v20 ^ v21)) < 0;
                ctx.R4 = v21;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34419486u, true);
                goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34419424u, 3, true);
            // The word at offset 24 of the returned structure decides whether FUN_02033404 and the
            // wait loop run. Zero goes straight to L7, which stores 0 back there.
            ctx.R1 = Loads.Word(ctx.R4 + 24u);
            {
                var v22 = ctx.R1;
                var v23 = 0u;
                var v24 = v22 - v23;
                ctx.Z = v24 == 0;
                ctx.C = v22 >= v23;
                ctx.V = (int)((v22 ^ v23) & (v22 ^ v24)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34419482u, true);
                goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34419424u, 4, true);
            // Calls FUN_02033404 with the returned structure in R0 (R0 and R4 are equal here) and
            // R1 = R2 = 1.
            ctx.R1 = 1u;
            {
                var v25 = 1u;
                ctx.N = (int)v25 < 0;
                ctx.Z = v25 == 0;
                ctx.R2 = v25;
            }
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33764356u, true);
                ctx.R14 = 34419457u;
                Recomp.PushActiveCall(34419456);
                Funcs.FUN_02033404(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34419456)) return;
                }
            }
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419456u, 1, true);
            // After that call, control skips L4 and enters the check at L5, so FUN_020249A8 runs
            // only after a check that returned zero.
            Scheduler.Cycles += CPUTiming.JumpCycles(34419462u, true);
            goto L5;
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419456u, 2, true);
            // Loop head: NoteBlock and the event check let scheduled events run on each pass of
            // the wait loop before FUN_020249A8 is called.
            Recomp.NoteBlock(ctx, 34419458);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34419458);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34419463u;
            Recomp.PushActiveCall(34419462);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34419462)) return;
            }
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419456u, 3, true);
            // Passes the word at offset 8 of the structure to FUN_0203356C. A zero result loops
            // back to L4, so the loop repeats until that call returns nonzero.
            ctx.R0 = Loads.Word(ctx.R4 + 8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33764716u, true);
            ctx.R14 = 34419469u;
            Recomp.PushActiveCall(34419468);
            Funcs.FUN_0203356C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34419468)) return;
            }
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419456u, 2, true);
            {
                var v26 = ctx.R0;
                var v27 = 0u;
                var v28 = v26 - v27;
                ctx.N = (int)v28 < 0;
                ctx.Z = v28 == 0;
                ctx.C = v26 >= v27;
                ctx.V = (int)((v26 ^ v27) & (v26 ^ v28)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34419458u, true);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34419456u, 5, true);
            {
                // Then calls FUN_02033404 on the structure again, this time with R1 = R2 = 0.
                var v29 = ctx.R4;
                var v30 = 0u;
                var v31 = v29 + v30;
                ctx.C = v31 < v29;
                ctx.V = (int)((v29 ^ v31) & (v30 ^ v31)) < 0;
                ctx.R0 = v31;
            }
            ctx.R1 = 0u;
            {
                var v32 = 0u;
                ctx.N = (int)v32 < 0;
                ctx.Z = v32 == 0;
                ctx.R2 = v32;
            }
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33764356u, true);
                ctx.R14 = 34419483u;
                Recomp.PushActiveCall(34419482);
                Funcs.FUN_02033404(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34419482)) return;
                }
            }
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419456u, 2, true);
            // Clears the word at offset 24 of the structure. Both the path that called
            // FUN_02033404 and the path that found the word already zero end here.
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 24u, ctx.R0);
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419456u, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34419488u, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34419676u);
            // Same table lookup as before, but with R1 = 69, R2 = 66 and R3 = 0. R5 is zeroed to
            // supply the next call's R1 and R2.
            ctx.R0 = 35242192u;
            ctx.R1 = 69u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R2 = 66u;
            ctx.R4 = Loads.Word(ctx.R0);
            ctx.R3 = 0u;
            ctx.R4 = Loads.Word(ctx.R4 + 44u);
            {
                var v33 = 0u;
                ctx.N = (int)v33 < 0;
                ctx.Z = v33 == 0;
                ctx.R5 = v33;
            }
            {
                var t = ctx.R4;
                ctx.R14 = 34419505u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1u) != 0);
                ctx.R14 = 34419505u;
                Recomp.LookupFunc(t)(ctx);
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34419504)) return;
                }
            }
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419488u, 2, true);
            {
                var v34 = ctx.R0;
                ctx.Z = v34 == 0;
            }
            // A nonzero result is passed to FUN_02033404 with R1 = R2 = 0, both copied from R5.
            // Zero skips the call.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34419516u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34419488u, 4, true);
                ctx.R1 = ctx.R5;
                {
                    var v35 = ctx.R5;
                    var v36 = 0u;
                    var v37 = v35 + v36;
                    ctx.N = (int)v37 < 0;
                    ctx.Z = v37 == 0;
                    ctx.C = v37 < v35;
                    ctx.V = (int)((v35 ^ v37) & (v36 ^ v37)) < 0;
                    ctx.R2 = v37;
                }
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33764356u, true);
                    ctx.R14 = 34419517u;
                    Recomp.PushActiveCall(34419516);
                    Funcs.FUN_02033404(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(34419516)) return;
                    }
                }
            }
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419488u, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34419520u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34419676u);
            // Sets up a two-pass loop. R5 holds the address 35242192 so the pointer is reloaded on
            // every pass, R4 is the index, and R7 keeps the constant 69 for R1.
            ctx.R5 = 35242192u;
            ctx.R4 = 0u;
            ctx.R7 = 69u;
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419520u, 7, true);
            Recomp.NoteBlock(ctx, 34419522);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34419522);
            // Each pass reloads the structure and the function at offset 44 of its table, then
            // calls it with R1 = 69, R2 = 65 and R3 = the index.
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = ctx.R7;
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R2 = 65u;
            ctx.R6 = Loads.Word(ctx.R6 + 44u);
            {
                var v38 = ctx.R4;
                var v39 = 0u;
                var v40 = v38 + v39;
                ctx.N = (int)v40 < 0;
                ctx.Z = v40 == 0;
                ctx.C = v40 < v38;
                ctx.V = (int)((v38 ^ v40) & (v39 ^ v40)) < 0;
                ctx.R3 = v40;
            }
            {
                var t = ctx.R6;
                ctx.R14 = 34419537u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1u) != 0);
                ctx.R14 = 34419537u;
                Recomp.LookupFunc(t)(ctx);
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34419536)) return;
                }
            }
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419520u, 2, true);
            {
                var v41 = ctx.R0;
                var v42 = 0u;
                var v43 = v41 - v42;
                ctx.Z = v43 == 0;
                ctx.C = v41 >= v42;
                ctx.V = (int)((v41 ^ v42) & (v41 ^ v43)) < 0;
            }
            // A nonzero result is handed to FUN_02033404 with R1 = R2 = 0, as after the single
            // call above.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34419548u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34419520u, 4, true);
                ctx.R1 = 0u;
                {
                    var v44 = 0u;
                    ctx.N = (int)v44 < 0;
                    ctx.Z = v44 == 0;
                    ctx.R2 = v44;
                }
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33764356u, true);
                    ctx.R14 = 34419549u;
                    Recomp.PushActiveCall(34419548);
                    Funcs.FUN_02033404(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(34419548)) return;
                    }
                }
            }
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419520u, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34419552u, 3, true);
            {
                // Increments the index and keeps only its low 8 bits by shifting left, then right,
                // by 24, so 255 + 1 wraps to 0. The carry test R4 >= 2 is unsigned, so passes run
                // for indices 0 and 1.
                var v45 = ctx.R4 + 1u;
                ctx.R0 = v45 << 24;
            }
            ctx.R4 = ctx.R0 >> 24;
            {
                var v46 = ctx.R4;
                var v47 = 2u;
                ctx.C = v46 >= v47;
            }
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34419522u, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34419552u, 3, true);
            // Prepares to walk a ten-entry table of 8-byte records starting at 36154900. R4 is the
            // index and R6 holds the 0 that is stored.
            ctx.R4 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34419680u);
            ctx.R7 = 36154900u;
            ctx.R6 = ctx.R4;
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419552u, 5, true);
            Recomp.NoteBlock(ctx, 34419564);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34419564);
            // The record address, base + index * 8, is kept in R5; for index 3 that is 36154900 +
            // 24 = 36154924. A zero first word skips both the call and the clearing store.
            ctx.R0 = ctx.R4 << 3;
            {
                var v48 = ctx.R7;
                var v49 = ctx.R0;
                ctx.R5 = v48 + v49;
            }
            ctx.R0 = Loads.Word(ctx.R7 + ctx.R0);
            {
                var v50 = ctx.R0;
                var v51 = 0u;
                var v52 = v50 - v51;
                ctx.N = (int)v52 < 0;
                ctx.Z = v52 == 0;
                ctx.C = v50 >= v51;
                ctx.V = (int)((v50 ^ v51) & (v50 ^ v52)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34419582u, true);
                goto L16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34419552u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34414264u, true);
            ctx.R14 = 34419579u;
            Recomp.PushActiveCall(34419578);
            // A nonzero first word is passed to FUN_020D1EB8 and then overwritten with 0 at L15.
            Funcs.FUN_020D1EB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34419578)) return;
            }
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419552u, 2, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R5, ctx.R0);
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419552u, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34419584u, 5, true);
            {
                // Every record has its byte at offset 4 cleared, whether its word was zero or not.
                // The index wraps to 8 bits and the loop continues while it is below 10 unsigned,
                // so records 0 through 9 are visited.
                var v53 = ctx.R4 + 1u;
                ctx.R0 = v53 << 24;
            }
            ctx.R4 = ctx.R0 >> 24;
            Memory.Write8(ctx.R5 + 4u, (byte)ctx.R6);
            {
                var v54 = ctx.R4;
                var v55 = 10u;
                var v56 = v54 - v55;
                ctx.N = (int)v56 < 0;
                ctx.Z = v56 == 0;
                ctx.C = v54 >= v55;
                ctx.V = (int)((v54 ^ v55) & (v54 ^ v56)) < 0;
            }
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34419564u, true);
                goto L14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34419584u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34419684u);
            // After the table is done, clears the byte at offset 1 of the block at 36154744.
            ctx.R0 = 36154744u;
            Memory.Write8(ctx.R0 + 1u, (byte)ctx.R6);
        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419584u, 2, true);
            // Shared tail of the zero path and of the matching branch under L19: it calls
            // FUN_020D33EC and then jumps to the epilogue at L26.
            Recomp.NoteBlock(ctx, 34419598);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34419598);
            Scheduler.Cycles += CPUTiming.JumpCycles(34419692u, true);
            ctx.R14 = 34419603u;
            Recomp.PushActiveCall(34419602);
            Funcs.FUN_020D33EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34419602)) return;
            }
        L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419584u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34419670u, true);
            goto L26;
        L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419584u, 3, true);
            // Reached when FUN_02032D04 returned nonzero. R4 was zeroed before that call, so if
            // the callee left R4 unchanged this compares R0 with 0xFFFFFFFF. Only an equal result
            // takes the record path below; anything else goes to L21.
            ctx.R1 = ctx.R4 - 1u;
            {
                var v57 = ctx.R0;
                var v58 = ctx.R1;
                var v59 = v57 - v58;
                ctx.Z = v59 == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34419632u, true);
                goto L21;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34419584u, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34419616u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34419688u);
            // Selects a 48-byte record whose base is the word at 35250668 and whose index is the
            // byte at offset 4 of 36154744; index 2 gives base + 96. FUN_0206A638 receives that
            // address in R0 and R4 in R1, then control rejoins L17.
            ctx.R0 = 35250668u;
            ctx.R2 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34419684u);
            ctx.R0 = 36154744u;
            ctx.R1 = Memory.Read8(ctx.R0 + 4u);
            ctx.R0 = 48u;
            ctx.R0 = ctx.R1 * ctx.R0;
            {
                var v60 = ctx.R2;
                var v61 = ctx.R0;
                ctx.R0 = v60 + v61;
            }
            {
                var v62 = ctx.R4;
                var v63 = 0u;
                var v64 = v62 + v63;
                ctx.N = (int)v64 < 0;
                ctx.Z = v64 == 0;
                ctx.C = v64 < v62;
                ctx.V = (int)((v62 ^ v64) & (v63 ^ v64)) < 0;
                ctx.R1 = v64;
            }
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
                ctx.R14 = 34419631u;
                Recomp.PushActiveCall(34419630);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34419630)) return;
                }
            }
        L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419616u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34419598u, true);
            goto L17;
        L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419616u, 4, true);
            // Loads word 0 of the local block, which holds the result of FUN_020A532C, and tests
            // value − 1 < 2 as a signed compare (N != V). Values of 2 or less take L22, which
            // passes R4 as R1. A larger value such as 3 (3 − 1 = 2, not below 2) passes R1 = 1. On
            // both paths R0, the FUN_02032D04 result, is decremented before FUN_020D1B1C.
            ctx.R1 = Loads.Word(ctx.R13);
            {
                var v65 = ctx.R1;
                var v66 = 1u;
                var v67 = v65 - v66;
                ctx.R1 = v67;
            }
            {
                var v68 = ctx.R1;
                var v69 = 2u;
                var v70 = v68 - v69;
                ctx.N = (int)v70 < 0;
                ctx.V = (int)((v68 ^ v69) & (v68 ^ v70)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34419646u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34419616u, 3, true);
                {
                    var v71 = ctx.R0;
                    var v72 = 1u;
                    var v73 = v71 - v72;
                    ctx.C = v71 >= v72;
                    ctx.V = (int)((v71 ^ v72) & (v71 ^ v73)) < 0;
                    ctx.R0 = v73;
                }
                {
                    var v74 = 1u;
                    ctx.N = (int)v74 < 0;
                    ctx.Z = v74 == 0;
                    ctx.R1 = v74;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(34419650u, true);
                goto L23;
            }
        L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419616u, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34419648u, 1, true);
            ctx.R0 = ctx.R0 - 1u;
            {
                var v75 = ctx.R4;
                var v76 = 0u;
                var v77 = v75 + v76;
                ctx.N = (int)v77 < 0;
                ctx.Z = v77 == 0;
                ctx.C = v77 < v75;
                ctx.V = (int)((v75 ^ v77) & (v76 ^ v77)) < 0;
                ctx.R1 = v77;
            }
        L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419648u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34413340u, true);
            ctx.R14 = 34419655u;
            Recomp.PushActiveCall(34419654);
            Funcs.FUN_020D1B1C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34419654)) return;
            }
        L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419648u, 6, true);
            // After FUN_020D1B1C, calls FUN_020CCB88 with R0 = 99, R1 = R2 = 0 and R3 = 16. Its
            // result is stored at offset 88 of the block at 36154744.
            ctx.R0 = 99u;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            {
                var v78 = 16u;
                ctx.N = (int)v78 < 0;
                ctx.Z = v78 == 0;
                ctx.R3 = v78;
            }
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34392968u, true);
                ctx.R14 = 34419667u;
                Recomp.PushActiveCall(34419666);
                Funcs.FUN_020CCB88(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34419666)) return;
                }
            }
        L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419648u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34419684u);
            ctx.R1 = 36154744u;
            Memory.Write32(ctx.R1 + 88u, ctx.R0);
        L26:
            uint rp2;
            do
            {
                // Epilogue: sets R0 to 0, discards the 16-byte locals, pops R3–R7 and the return
                // address into rp2, and releases the 24-byte save area. One extra cycle is added
                // on top of the fetch cost.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34419648u, 3, true);
                {
                    var v79 = 0u;
                    ctx.N = (int)v79 < 0;
                    ctx.Z = v79 == 0;
                    ctx.R0 = v79;
                }
                ctx.R13 += 16;
                uint addr2 = ctx.R13;
                uint addr3 = addr2;
                ctx.R3 = Memory.Read32(addr3);
                ctx.R4 = Memory.Read32(addr3 + 4u);
                ctx.R5 = Memory.Read32(addr3 + 8u);
                ctx.R6 = Memory.Read32(addr3 + 12u);
                ctx.R7 = Memory.Read32(addr3 + 16u);
                rp2 = Memory.Read32(addr3 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr3, 6, false);
                ctx.R13 = addr2 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(rp2, (rp2 & 1u) != 0);
                // A popped address equal to the caller's ends the routine normally. One that
                // matches a label inside this routine is followed there, and a return to the
                // epilogue's own address repeats the loop.
                if ((rp2 & ~1u) == retAddr) goto _return;
                switch (rp2 & ~1u)
                {
                    case 34419438: goto L2;
                    case 34419458: goto L4;
                    case 34419462: goto L5;
                    case 34419482: goto L7;
                    case 34419486: goto L8;
                    case 34419504: goto L9;
                    case 34419516: goto L10;
                    case 34419522: goto L11;
                    case 34419536: goto L12;
                    case 34419548: goto L13;
                    case 34419564: goto L14;
                    case 34419582: goto L16;
                    case 34419598: goto L17;
                    case 34419604: goto L19;
                    case 34419632: goto L21;
                    case 34419646: goto L22;
                    case 34419650: goto L23;
                }
            } while ((rp2 & ~1u) == 34419670u);
            // Any other address from 34419390 up to but not including 34419692 (34419390 + 302)
            // has no label here and raises JumpError. Addresses outside that range go through
            // IndirectJump and then TailJump with the caller's retAddr.
            if ((rp2 & ~1u) - 34419390u < 302u) throw Recomp.JumpError("FUN_020D32BC", 34419674u, rp2);
            {
                var lr = ctx.R14;
                Recomp.IndirectJump(ctx, rp2);
                Recomp.TailJump(ctx, lr, retAddr);
            }
        _return:
            ctx.WriteCPSR(ctx.CPSR & ~32u | (rp2 & 1u) << 5, 0xFF);
            return;
        }
    }
}

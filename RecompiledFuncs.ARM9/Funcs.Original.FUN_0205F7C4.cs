/*
 * Sets up a group of emulated ARM9 tables and objects at fixed addresses. Two FUN_0202988C calls
 * that share R0 = 0x020FFA13 but differ in R1 and R2 open and close the work. The word at
 * 0x0219C078 + 80 chooses the path. When it is zero, the full setup runs: it requests a 24-byte
 * block and stores it in that word, runs a four-pass and a fifteen-pass loop over fixed tables,
 * requests a 44-byte and a 468-byte block, and makes eight lookups. When the word is nonzero,
 * control jumps straight to the shared tail at L_0205FC50. State passes only through ctx
 * registers, emulated memory and a 64-byte stack frame, and that frame must stay in place for the
 * resume dispatch at entry and the return check at exit.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes every input from ctx and emulated memory and returns nothing in C#. Its results
        /// are the registers, flags and memory it leaves behind. R4 to R7 are saved on entry and
        /// restored on the normal exit, and R13 ends at the value it had on entry. An early return
        /// caused by unwinding skips that restore, so the 64-byte frame stays in emulated memory
        /// for a later resume to reuse.
        /// </summary>
        public static void FUN_0205F7C4(LibRecomp.RecompContext ctx) {
            // The same address goes to NoteBlock and HandleEvents for the entry block below, so
            // the entry note and the first block note name one point.
            Recomp.NoteEntry(0x0205F7C4);
            // 4294967294 is 0xFFFFFFFE. Clearing bit 0 lets the exit at 1652 compare return
            // addresses whatever their low bit is: 0x0205F7D3 and 0x0205F7D2 compare equal.
            uint entry_return = ctx.R14 & 4294967294;
            // A pending resume re-enters at the label whose address was recorded, skipping
            // everything before it. Every address checked by TryResumeAt after a call must also
            // appear in this list, or a resume aimed at that point is never taken here. A new call
            // site therefore needs an entry in this list, a label, and a matching TryResumeAt
            // check.
            if (Recomp.HasPendingResume) {
                // TakePendingResume is tried one address at a time, and the first match jumps; the
                // later addresses are not tried. A resume lands past the prologue, so R13 must
                // already point at the 64-byte frame, which is 20 saved bytes plus the 44 reserved
                // bytes. Some entries, such as 0x0205F82E and 0x0205FA52, are loop heads rather
                // than call return points. They match labels that are also branch targets, so
                // re-entering there starts the next loop pass.
                if (Recomp.TakePendingResume(0x0205F7D2)) goto L_0205F7D2;
                if (Recomp.TakePendingResume(0x0205F7DC)) goto L_0205F7DC;
                if (Recomp.TakePendingResume(0x0205F7E0)) goto L_0205F7E0;
                if (Recomp.TakePendingResume(0x0205F7E8)) goto L_0205F7E8;
                if (Recomp.TakePendingResume(0x0205F7F6)) goto L_0205F7F6;
                if (Recomp.TakePendingResume(0x0205F7FC)) goto L_0205F7FC;
                if (Recomp.TakePendingResume(0x0205F816)) goto L_0205F816;
                if (Recomp.TakePendingResume(0x0205F820)) goto L_0205F820;
                if (Recomp.TakePendingResume(0x0205F828)) goto L_0205F828;
                if (Recomp.TakePendingResume(0x0205F82E)) goto L_0205F82E;
                if (Recomp.TakePendingResume(0x0205F852)) goto L_0205F852;
                if (Recomp.TakePendingResume(0x0205F854)) goto L_0205F854;
                if (Recomp.TakePendingResume(0x0205F878)) goto L_0205F878;
                if (Recomp.TakePendingResume(0x0205F89C)) goto L_0205F89C;
                if (Recomp.TakePendingResume(0x0205F89E)) goto L_0205F89E;
                if (Recomp.TakePendingResume(0x0205F8A2)) goto L_0205F8A2;
                if (Recomp.TakePendingResume(0x0205F8D4)) goto L_0205F8D4;
                if (Recomp.TakePendingResume(0x0205F8DA)) goto L_0205F8DA;
                if (Recomp.TakePendingResume(0x0205F8F2)) goto L_0205F8F2;
                if (Recomp.TakePendingResume(0x0205F908)) goto L_0205F908;
                if (Recomp.TakePendingResume(0x0205F90E)) goto L_0205F90E;
                if (Recomp.TakePendingResume(0x0205F91C)) goto L_0205F91C;
                if (Recomp.TakePendingResume(0x0205F926)) goto L_0205F926;
                if (Recomp.TakePendingResume(0x0205F932)) goto L_0205F932;
                if (Recomp.TakePendingResume(0x0205F93C)) goto L_0205F93C;
                if (Recomp.TakePendingResume(0x0205F946)) goto L_0205F946;
                if (Recomp.TakePendingResume(0x0205F950)) goto L_0205F950;
                if (Recomp.TakePendingResume(0x0205F95A)) goto L_0205F95A;
                if (Recomp.TakePendingResume(0x0205F964)) goto L_0205F964;
                if (Recomp.TakePendingResume(0x0205F96E)) goto L_0205F96E;
                if (Recomp.TakePendingResume(0x0205F978)) goto L_0205F978;
                if (Recomp.TakePendingResume(0x0205F984)) goto L_0205F984;
                if (Recomp.TakePendingResume(0x0205F98E)) goto L_0205F98E;
                if (Recomp.TakePendingResume(0x0205F998)) goto L_0205F998;
                if (Recomp.TakePendingResume(0x0205F9A2)) goto L_0205F9A2;
                if (Recomp.TakePendingResume(0x0205F9AC)) goto L_0205F9AC;
                if (Recomp.TakePendingResume(0x0205F9B6)) goto L_0205F9B6;
                if (Recomp.TakePendingResume(0x0205F9D2)) goto L_0205F9D2;
                if (Recomp.TakePendingResume(0x0205F9F6)) goto L_0205F9F6;
                if (Recomp.TakePendingResume(0x0205FA16)) goto L_0205FA16;
                if (Recomp.TakePendingResume(0x0205FA36)) goto L_0205FA36;
                if (Recomp.TakePendingResume(0x0205FA4C)) goto L_0205FA4C;
                if (Recomp.TakePendingResume(0x0205FA52)) goto L_0205FA52;
                if (Recomp.TakePendingResume(0x0205FA5E)) goto L_0205FA5E;
                if (Recomp.TakePendingResume(0x0205FA66)) goto L_0205FA66;
                if (Recomp.TakePendingResume(0x0205FA74)) goto L_0205FA74;
                if (Recomp.TakePendingResume(0x0205FA76)) goto L_0205FA76;
                if (Recomp.TakePendingResume(0x0205FA78)) goto L_0205FA78;
                if (Recomp.TakePendingResume(0x0205FA80)) goto L_0205FA80;
                if (Recomp.TakePendingResume(0x0205FA92)) goto L_0205FA92;
                if (Recomp.TakePendingResume(0x0205FA94)) goto L_0205FA94;
                if (Recomp.TakePendingResume(0x0205FAAC)) goto L_0205FAAC;
                if (Recomp.TakePendingResume(0x0205FAB8)) goto L_0205FAB8;
                if (Recomp.TakePendingResume(0x0205FAC0)) goto L_0205FAC0;
                if (Recomp.TakePendingResume(0x0205FACA)) goto L_0205FACA;
                if (Recomp.TakePendingResume(0x0205FAD8)) goto L_0205FAD8;
                if (Recomp.TakePendingResume(0x0205FAEA)) goto L_0205FAEA;
                if (Recomp.TakePendingResume(0x0205FAF6)) goto L_0205FAF6;
                if (Recomp.TakePendingResume(0x0205FAFC)) goto L_0205FAFC;
                if (Recomp.TakePendingResume(0x0205FB08)) goto L_0205FB08;
                if (Recomp.TakePendingResume(0x0205FB12)) goto L_0205FB12;
                if (Recomp.TakePendingResume(0x0205FBC4)) goto L_0205FBC4;
                if (Recomp.TakePendingResume(0x0205FBCA)) goto L_0205FBCA;
                if (Recomp.TakePendingResume(0x0205FBD6)) goto L_0205FBD6;
                if (Recomp.TakePendingResume(0x0205FBDC)) goto L_0205FBDC;
                if (Recomp.TakePendingResume(0x0205FC28)) goto L_0205FC28;
                if (Recomp.TakePendingResume(0x0205FC30)) goto L_0205FC30;
                if (Recomp.TakePendingResume(0x0205FC36)) goto L_0205FC36;
                if (Recomp.TakePendingResume(0x0205FC3C)) goto L_0205FC3C;
                if (Recomp.TakePendingResume(0x0205FC46)) goto L_0205FC46;
                if (Recomp.TakePendingResume(0x0205FC50)) goto L_0205FC50;
                if (Recomp.TakePendingResume(0x0205FC64)) goto L_0205FC64;
                if (Recomp.TakePendingResume(0x0205FC92)) goto L_0205FC92;
                if (Recomp.TakePendingResume(0x0205FCA2)) goto L_0205FCA2;
                if (Recomp.TakePendingResume(0x0205FCC2)) goto L_0205FCC2;
                if (Recomp.TakePendingResume(0x0205FCD2)) goto L_0205FCD2;
                if (Recomp.TakePendingResume(0x0205FCF0)) goto L_0205FCF0;
                if (Recomp.TakePendingResume(0x0205FCF8)) goto L_0205FCF8;
                if (Recomp.TakePendingResume(0x0205FCFE)) goto L_0205FCFE;
                if (Recomp.TakePendingResume(0x0205FD08)) goto L_0205FD08;
            }
            // This block's cycles are charged before the event check, so an event that falls due
            // within the entry block is handled before anything is pushed.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F7C0, 7, true);
            Recomp.NoteBlock(ctx, 0x0205F7C4);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0205F7C4);
            }
            uint temp_r13 = ctx.R13;
            // 0x14 is 20 bytes, one word each for R4, R5, R6, R7 and R14 at rising addresses. For
            // example, R13 = 0x1000 puts R4 at 0xFEC and R14 at 0xFFC. R13 then becomes 0xFEC, and
            // 0xFC0 after the further reserve. The restore at the end reads the same five words in
            // the same order.
            uint save_addr = temp_r13 - 0x14;
            Memory.Write32(save_addr, ctx.R4);
            Memory.Write32(save_addr + 4, ctx.R5);
            Memory.Write32(save_addr + 8, ctx.R6);
            Memory.Write32(save_addr + 12, ctx.R7);
            Memory.Write32(save_addr + 16, ctx.R14);
            // After the five stores, the count drops by the value SequentialSaving computes for
            // that burst. The pop at the end makes the matching deduction with false as the last
            // argument.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(save_addr, 5, true);
            ctx.R13 = temp_r13 - 0x14;
            // A further 0x2C (44) bytes are reserved. Offsets 0, 4 and 8 carry the extra call
            // arguments written before FUN_0202BDDC and FUN_0205FED4. Offsets 12 to 40 hold the
            // eight single-word slots used with FUN_02023278. Offset 40 is the last word that fits
            // in 44 bytes.
            ctx.R13 = ctx.R13 - 0x2C;
            // Each constant load is charged as a word read at the address passed here. The address
            // and the constant stay paired throughout: 0x0205FB2C always comes with 0x0219C078,
            // 0x0205FB84 with 0x0219C79C, and 0x0205FB44 with 0x021A9C80.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB24);
            // R0 = 0x020FFA13 and R1 = 0xF93, with R2 = 1, are the arguments of the first
            // FUN_0202988C call. The closing call at the end passes the same R0 with R1 = 0x100B
            // and R2 = 0, so the two calls bracket all the work in between.
            ctx.R0 = 0x020FFA13;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB28);
            ctx.R1 = 0x00000F93;
            // A MOV of an immediate sets only N and Z, and C and V keep whatever they held. The
            // same pattern is used for every flag-setting constant load below.
            uint val_1 = 1U;
            ctx.N = (int)(val_1) < 0;
            ctx.Z = (val_1) == 0;
            ctx.R2 = val_1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202988C, true);
            // The value put in R14 is the even resume address plus 1, here 0x0205F7D2 + 1. It is
            // set before every call so that the callee sees the same return value at each site.
            // The label right after the call uses the even form.
            ctx.R14 = 0x0205F7D3;
            // Push and Pop wrap the call with the even call-site address 0x0205F7D2, which is one
            // less than the value in R14.
            Recomp.PushActiveCall(0x0205F7D2);
            Funcs.FUN_0202988C(ctx); // bl       $0202988c
            Recomp.PopActiveCall();
            // After each call, if unwinding is in progress and this point is not where it stops,
            // the method returns at once with ctx as the callee left it. Nothing after the call
            // runs, including the register restore at the end. Otherwise execution continues at
            // the label just below, which is also the target of the resume dispatch above.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F7D2)) return;
        // This label is reached by falling through after the call and also directly from the
        // resume dispatch. Code below may rely only on ctx and emulated memory, never on C# locals
        // set earlier in the method. entry_return is the exception, because it is computed before
        // the dispatch.
        L_0205F7D2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F7C0, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB2C);
            // R7 is set here and is not written again anywhere in this method. It already holds
            // 0x0219C078 before the branch below, so the tail reached from the nonzero path can
            // still read R7 + 100.
            ctx.R7 = 0x0219C078;
            // The word read is at 0x0219C078 + 80 = 0x0219C0C8. It is later overwritten with the
            // first FUN_02026998 result. That value is then passed as R0 to FUN_020234A0 and
            // FUN_020339F4 and as R1 to FUN_0202E420.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 80);
            uint lhs_1 = ctx.R0;
            uint rhs_1 = 0U;
            uint res_1 = lhs_1 - rhs_1;
            ctx.N = (int)(res_1) < 0;
            ctx.Z = (res_1) == 0;
            ctx.C = lhs_1 >= rhs_1;
            ctx.V = (int)((lhs_1 ^ rhs_1) & (lhs_1 ^ res_1)) < 0;
            // Zero falls through into the full setup. Any nonzero value skips all of it and goes
            // to L_0205FC50. From there only the three FUN_0206BF14/FUN_0206A638 groups, the call
            // through R7 + 100, FUN_0205B3B8 and the closing FUN_0202988C run.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205F7DC, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F7C0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205FC50, true);
                goto L_0205FC50;
            }
        L_0205F7DC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F7C0, 2, true);
            // No register is set before FUN_020BFFBC, so it receives R0 = 0, the word just tested,
            // together with R1 to R3 as FUN_0202988C left them.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BFFBC, true);
            ctx.R14 = 0x0205F7E1;
            Recomp.PushActiveCall(0x0205F7E0);
            Funcs.FUN_020BFFBC(ctx); // bl       $020bffbc
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F7E0)) return;
        L_0205F7E0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F7E0, 4, true);
            // R0 = 13 << 10 = 13312 (0x3400), the argument for FUN_02026C94. An LSL by 10 takes
            // its carry from bit 22 of the value before the shift. That bit is clear for 13, so C
            // becomes false.
            ctx.R0 = 0x0000000D;
            uint val_2 = ctx.R0 << 10;
            ctx.N = (int)(val_2) < 0;
            ctx.Z = (val_2) == 0;
            ctx.C = (ctx.R0 & 0x00400000) != 0;
            ctx.R0 = val_2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026C94, true);
            ctx.R14 = 0x0205F7E9;
            Recomp.PushActiveCall(0x0205F7E8);
            Funcs.FUN_02026C94(ctx); // bl       $02026c94
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F7E8)) return;
        L_0205F7E8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F7E0, 7, true);
            // The FUN_02026C94 result goes to 0x0219C078 + 52, and zero goes to +68. R6 stays zero
            // after this, so it can be stored again as a clear value in the 24-byte block and the
            // first loop's tables, and passed as R3 to FUN_020234A0 and FUN_0202B0BC.
            Memory.Write32(ctx.R7 + 52, ctx.R0);
            ctx.R6 = 0;
            Memory.Write32(ctx.R7 + 68, ctx.R6);
            // R4 = 0x18 serves as the FUN_02026998 argument and also as the value written through
            // the FUN_02026E04 result afterwards. Holding it in R4 keeps it across both calls.
            ctx.R4 = 0x00000018;
            uint val_3 = 0x18U;
            ctx.N = (int)(val_3) < 0;
            ctx.Z = (val_3) == 0;
            ctx.R0 = val_3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x0205F7F7;
            Recomp.PushActiveCall(0x0205F7F6);
            Funcs.FUN_02026998(ctx); // bl       $02026998
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F7F6)) return;
        L_0205F7F6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F7E0, 3, true);
            // R5 takes the value returned for the 0x18 request. It must outlive FUN_02026E04,
            // which relies on R4–R7 being preserved across calls. This method itself meets that
            // rule by saving R4–R7 on entry.
            uint lhs_4 = ctx.R0;
            uint rhs_4 = 0U;
            uint res_4 = lhs_4 + rhs_4;
            ctx.N = (int)(res_4) < 0;
            ctx.Z = (res_4) == 0;
            ctx.C = res_4 < lhs_4;
            ctx.V = (int)((lhs_4 ^ res_4) & (rhs_4 ^ res_4)) < 0;
            ctx.R5 = res_4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x0205F7FD;
            Recomp.PushActiveCall(0x0205F7FC);
            Funcs.FUN_02026E04(ctx); // bl       $02026e04
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F7FC)) return;
        L_0205F7FC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F7E0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F800, 3, true);
            ctx.R1 = 0x00000001;
            // The size and the value 1 are written through the result of FUN_02026E04, not through
            // R5. These writes happen before the zero test on R5, so they run even when R5 is
            // zero.
            Memory.Write32(ctx.R0, ctx.R4);
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint lhs_5 = ctx.R5;
            uint rhs_5 = 0U;
            uint res_5 = lhs_5 - rhs_5;
            ctx.Z = (res_5) == 0;
            ctx.C = lhs_5 >= rhs_5;
            ctx.V = (int)((lhs_5 ^ rhs_5) & (lhs_5 ^ res_5)) < 0;
            // Z comes from R5 - 0, so it is set only when FUN_02026998 returned zero. In that case
            // the block is not filled, and zero is the value stored at 0x0219C078 + 80.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205F816, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F800, 8, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB30);
                ctx.R0 = 0x020FA91C;
                // The constants are stored through R5 itself, so R5 must still hold the address
                // FUN_02026998 returned before FUN_02026E04 was called.
                Memory.Write32(ctx.R5, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB34);
                ctx.R0 = 0x020FA92C;
                Memory.Write32(ctx.R5 + 4, ctx.R0);
                // The 24-byte block gets two constants at +0 and +4 and zeroes at +8 through +20.
                // Together these cover all six words of the 0x18 bytes.
                Memory.Write32(ctx.R5 + 16, ctx.R6);
                Memory.Write32(ctx.R5 + 12, ctx.R6);
                Memory.Write32(ctx.R5 + 8, ctx.R6);
                Memory.Write32(ctx.R5 + 20, ctx.R6);
            }
        L_0205F816:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F800, 5, true);
            // From here the word tested near the start holds the block address or zero. A later
            // entry that finds it nonzero takes the short path to L_0205FC50.
            Memory.Write32(ctx.R7 + 80, ctx.R5);
            // R0 = 0 is the argument for FUN_020281F0. R5 is zeroed with flags and becomes the
            // first loop's counter. The copy into R6 after FUN_0202D3B8 depends on R5 still being
            // zero at that point.
            ctx.R0 = 0;
            uint val_6 = 0U;
            ctx.N = (int)(val_6) < 0;
            ctx.Z = (val_6) == 0;
            ctx.R5 = val_6;
            // JumpCycles gets false as its second argument here. Every other direct call in this
            // method is charged with true.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020281F0, false);
            ctx.R14 = 0x0205F821;
            Recomp.PushActiveCall(0x0205F820);
            Funcs.FUN_020281F0(ctx); // bl       $020281f0
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F820)) return;
        L_0205F820:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F820, 4, true);
            // The result saved at 0x0219C078 + 100 is read back near the end. Its first word leads
            // to the target called through LookupFunc, and the result itself is passed to
            // FUN_0205B3B8.
            Memory.Write32(ctx.R7 + 100, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB38);
            // FUN_0202D3B8 gets only this R0 constant from this method. The other argument
            // registers hold whatever the previous call left.
            ctx.R0 = 0x020FFA71;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202D3B8, true);
            ctx.R14 = 0x0205F829;
            Recomp.PushActiveCall(0x0205F828);
            Funcs.FUN_0202D3B8(ctx); // bl       $0202d3b8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F828)) return;
        L_0205F828:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F820, 3, true);
            ctx.R0 = 0x00000001;
            // R4 = 1 << 11 = 0x800 (2048). This is the R1 argument for entries 1 to 3 of the first
            // loop. Entry 0 takes its own values on the other path.
            ctx.R4 = ctx.R0 << 11;
            // R5 is zero here, so this makes R6 zero and starts the loop counter R5 at 0.
            ctx.R6 = ctx.R5;
        // The loop head repeats NoteBlock and the event check on every pass, because the backward
        // branch at the bottom of the loop re-enters here. 0x0205F82E is also in the resume list
        // and in the return switch.
        L_0205F82E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F820, 2, true);
            Recomp.NoteBlock(ctx, 0x0205F82E);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0205F82E);
            }
            // The loop runs for R5 = 0, 1, 2, 3. Entry 0 takes the path at L_0205F854, and the
            // other entries take the path just below.
            uint val_9 = ctx.R5;
            // Only Z is derived from R5 here, and the other flags keep their earlier values. The
            // branch uses Z alone.
            ctx.Z = (val_9) == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205F854, true);
                goto L_0205F854;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F820, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F840, 9, true);
            ctx.R0 = 0x00000002;
            // Three words at R13, R13+4 and R13+8 (2, 1, 0) are written before every FUN_0202BDDC
            // call in this method. Here they are written on both branches of the loop.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0x00000001;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // For entries 1 to 3 the call gets R0 = 0x0219C58C + R5 * 0x84, R1 = 0x800, R2 = 0x40
            // and R3 = 2. For example, R5 = 1 gives the target 0x0219C610.
            ctx.R0 = 0x00000084;
            ctx.R1 = ctx.R5;
            // Entries are 0x84 (132) bytes apart. For example, R5 = 3 gives 0x0219C58C + 0x18C =
            // 0x0219C718.
            uint prod_1 = ctx.R0 * ctx.R1;
            ctx.R1 = prod_1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB3C);
            ctx.R0 = 0x0219C58C;
            ctx.R2 = 0x00000040;
            ctx.R0 = ctx.R0 + ctx.R1;
            // R1 takes R4 (0x800) through an add of zero that updates only C and V. N and Z are
            // set by the MOV of 2 into R3 that follows.
            uint lhs_10 = ctx.R4;
            uint rhs_10 = 0U;
            uint res_10 = lhs_10 + rhs_10;
            ctx.C = res_10 < lhs_10;
            ctx.V = (int)((lhs_10 ^ res_10) & (rhs_10 ^ res_10)) < 0;
            ctx.R1 = res_10;
            uint val_11 = 2U;
            ctx.N = (int)(val_11) < 0;
            ctx.Z = (val_11) == 0;
            ctx.R3 = val_11;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202BDDC, true);
            ctx.R14 = 0x0205F853;
            Recomp.PushActiveCall(0x0205F852);
            Funcs.FUN_0202BDDC(ctx); // bl       $0202bddc
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F852)) return;
        L_0205F852:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F840, 1, true);
            // Entries 1 to 3 jump over the entry-0 path and rejoin at L_0205F878, where
            // FUN_0202BDDC also returns for entry 0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205F878, true);
            goto L_0205F878;
        L_0205F854:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F840, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F860, 12, true);
            // This path is reached only with R5 = 0, so the product below is 0 and R0 stays
            // 0x0219C58C for the call.
            ctx.R0 = 0x00000002;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0x00000001;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R2 = 0x00000001;
            ctx.R0 = 0x00000084;
            ctx.R1 = ctx.R5;
            uint prod_2 = ctx.R0 * ctx.R1;
            ctx.R1 = prod_2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB3C);
            ctx.R0 = 0x0219C58C;
            // For entry 0, R2 = 1 << 8 = 0x100 (256) and R1 = 0xA << 8 = 0xA00 (2560), in place of
            // the 0x40 and 0x800 used for the other entries.
            ctx.R2 = ctx.R2 << 8;
            uint lhs_12 = ctx.R0;
            uint rhs_12 = ctx.R1;
            uint res_12 = lhs_12 + rhs_12;
            ctx.V = (int)((lhs_12 ^ res_12) & (rhs_12 ^ res_12)) < 0;
            ctx.R0 = res_12;
            ctx.R1 = 0x0000000A;
            uint val_13 = ctx.R1 << 8;
            // An LSL by 8 takes its carry from bit 24 of 0xA. That bit is clear, so C becomes
            // false.
            ctx.C = (ctx.R1 & 0x01000000) != 0;
            ctx.R1 = val_13;
            uint val_14 = 2U;
            ctx.N = (int)(val_14) < 0;
            ctx.Z = (val_14) == 0;
            ctx.R3 = val_14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202BDDC, true);
            ctx.R14 = 0x0205F879;
            Recomp.PushActiveCall(0x0205F878);
            Funcs.FUN_0202BDDC(ctx); // bl       $0202bddc
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F878)) return;
        L_0205F878:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F860, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F880, 9, true);
            // R5 * 5 << 6 is R5 * 320. For example, R5 = 3 gives 960 (0x3C0), so the entry sits at
            // 0x0219C9AC + 0x3C0 = 0x0219CD6C.
            ctx.R0 = ctx.R5 << 2;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R1 = ctx.R0 << 6;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB40);
            ctx.R0 = 0x0219C9AC;
            ctx.R0 = ctx.R0 + ctx.R1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB44);
            // 0x021A9C80 is read here as the source for the word at entry + 176. During this loop
            // it still holds whatever was there before, because this method writes it only after
            // the loop ends.
            ctx.R1 = 0x021A9C80;
            // Word +40 of each 320-byte entry is set to the entry's own address.
            Memory.Write32(ctx.R0 + 40, ctx.R0);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 176;
            Memory.Write32(ctx.R1, ctx.R2);
            uint lhs_15 = ctx.R5;
            uint rhs_15 = 0U;
            uint res_15 = lhs_15 - rhs_15;
            ctx.N = (int)(res_15) < 0;
            ctx.Z = (res_15) == 0;
            ctx.C = lhs_15 >= rhs_15;
            ctx.V = (int)((lhs_15 ^ rhs_15) & (lhs_15 ^ res_15)) < 0;
            // Entry 0 calls FUN_020C2D7C with R0 = the entry, R1 = entry + 176 and R2 = the copied
            // word. Entries 1 to 3 call FUN_020C2DB8 with R0 = the entry, R1 = the index and R2 =
            // index * 16.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205F89E, true);
                goto L_0205F89E;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F880, 5, true);
            // R2 = R5 << 20. For R5 = 2 this is 0x200000, which becomes 0x20 after the shift right
            // by 16.
            ctx.R2 = ctx.R5 << 20;
            uint lhs_16 = ctx.R5;
            uint rhs_16 = 0U;
            uint res_16 = lhs_16 + rhs_16;
            ctx.V = (int)((lhs_16 ^ res_16) & (rhs_16 ^ res_16)) < 0;
            ctx.R1 = res_16;
            // (R5 << 20) >> 16 keeps the low 12 bits of R5 and multiplies by 16. For example, R5 =
            // 3 gives 48 (0x30).
            uint val_17 = ctx.R2 >> 16;
            ctx.N = (int)(val_17) < 0;
            ctx.Z = (val_17) == 0;
            // An LSR by 16 takes its carry from bit 15 of R2. The low 20 bits of R5 << 20 are
            // always zero, so C is false here.
            ctx.C = (ctx.R2 & 0x00008000) != 0;
            ctx.R2 = val_17;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C2DB8, true);
            ctx.R14 = 0x0205F89D;
            Recomp.PushActiveCall(0x0205F89C);
            Funcs.FUN_020C2DB8(ctx); // bl       $020c2db8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F89C)) return;
        L_0205F89C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F880, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205F8A2, true);
            // Entries 1 to 3 skip the FUN_020C2D7C call and join the rest of the pass at
            // L_0205F8A2.
            goto L_0205F8A2;
        L_0205F89E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F880, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F8A0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C2D7C, true);
            ctx.R14 = 0x0205F8A3;
            Recomp.PushActiveCall(0x0205F8A2);
            Funcs.FUN_020C2D7C(ctx); // bl       $020c2d7c
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F8A2)) return;
        L_0205F8A2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F8A0, 15, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F8C0, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB48);
            // The table at 0x0219C12C gets one byte per index. For R5 = 3, the byte at 0x0219C12F
            // is set to 3.
            ctx.R0 = 0x0219C12C;
            ctx.R1 = ctx.R5;
            // The byte at 0x0219C12C + index is set to the index itself.
            Memory.Write8(ctx.R0 + ctx.R5, (byte)(ctx.R5));
            ctx.R0 = 0x00000014;
            // Entries at 0x0219C338 are 20 bytes apart. Words +0, +4, +8 and +12 are cleared, and
            // +16 is left as it was.
            uint prod_3 = ctx.R0 * ctx.R1;
            ctx.R1 = prod_3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB4C);
            // R1 still holds index * 20. For R5 = 2, R0 = 0x0219C338 + 40 = 0x0219C360, so the
            // three stores reach 0x0219C36C, 0x0219C368 and 0x0219C364.
            ctx.R0 = 0x0219C338;
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R0 + 12, ctx.R6);
            Memory.Write32(ctx.R0 + 8, ctx.R6);
            Memory.Write32(ctx.R0 + 4, ctx.R6);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB4C);
            // The base is loaded again because R0 now holds base plus offset. The register-offset
            // store then clears word +0 of the same entry.
            ctx.R0 = 0x0219C338;
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R6);
            ctx.R1 = 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB50);
            ctx.R0 = 0x0219C0D8;
            // ~0 is 0xFFFFFFFF, so the byte stored at 0x0219C0D8 + index is 0xFF.
            ctx.R1 = ~ctx.R1;
            // For R5 = 1 the 0xFF byte goes to 0x0219C0D9, the byte after the one for index 0.
            Memory.Write8(ctx.R0 + ctx.R5, (byte)(ctx.R1));
            // The counter is incremented and kept to 16 bits. For the values 0 to 3 the mask has
            // no effect.
            ctx.R0 = ctx.R5 + 1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R5 = ctx.R0 >> 16;
            uint lhs_18 = ctx.R5;
            uint rhs_18 = 4U;
            uint res_18 = lhs_18 - rhs_18;
            ctx.C = lhs_18 >= rhs_18;
            ctx.V = (int)((lhs_18 ^ rhs_18) & (lhs_18 ^ res_18)) < 0;
            // !C means R5 < 4 as unsigned numbers. After the pass for 3, R5 = 4, the subtraction 4
            // - 4 sets C, and the loop ends.
            if (!ctx.C) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205F82E, true);
                goto L_0205F82E;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F8C0, 4, true);
            // The second block request uses R4 = 0x2C (44). As with 0x18 before, this value is
            // written through the FUN_02026E04 result after both calls.
            ctx.R4 = 0x0000002C;
            uint val_19 = 0x2CU;
            ctx.N = (int)(val_19) < 0;
            ctx.Z = (val_19) == 0;
            ctx.R0 = val_19;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x0205F8D5;
            Recomp.PushActiveCall(0x0205F8D4);
            Funcs.FUN_02026998(ctx); // bl       $02026998
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F8D4)) return;
        L_0205F8D4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F8C0, 3, true);
            uint lhs_20 = ctx.R0;
            uint rhs_20 = 0U;
            uint res_20 = lhs_20 + rhs_20;
            ctx.N = (int)(res_20) < 0;
            ctx.Z = (res_20) == 0;
            ctx.C = res_20 < lhs_20;
            ctx.V = (int)((lhs_20 ^ res_20) & (rhs_20 ^ res_20)) < 0;
            // R5 holds the 44-byte block from here until it is stored at 0x021A9C80. Zero means no
            // block was returned.
            ctx.R5 = res_20;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x0205F8DB;
            Recomp.PushActiveCall(0x0205F8DA);
            Funcs.FUN_02026E04(ctx); // bl       $02026e04
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F8DA)) return;
        L_0205F8DA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F8C0, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F8E0, 2, true);
            ctx.R1 = 0x00000001;
            Memory.Write32(ctx.R0, ctx.R4);
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint lhs_21 = ctx.R5;
            uint rhs_21 = 0U;
            uint res_21 = lhs_21 - rhs_21;
            ctx.Z = (res_21) == 0;
            ctx.C = lhs_21 >= rhs_21;
            ctx.V = (int)((lhs_21 ^ rhs_21) & (lhs_21 ^ res_21)) < 0;
            // A zero block skips the fill and the calls to FUN_020234A0 and FUN_0202B0BC, and zero
            // is the value written to 0x021A9C80.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205F90E, true);
                goto L_0205F90E;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F8E0, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB2C);
            // FUN_020234A0 gets R0 = the word at 0x0219C078 + 80 (the 24-byte block stored
            // earlier, or zero), R1 = 0x020FFA77, R2 = 3, and R3 = 0 copied from R6.
            ctx.R0 = 0x0219C078;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB54);
            ctx.R1 = 0x020FFA77;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 80);
            ctx.R2 = 0x00000003;
            uint lhs_22 = ctx.R6;
            uint rhs_22 = 0U;
            uint res_22 = lhs_22 + rhs_22;
            ctx.N = (int)(res_22) < 0;
            ctx.Z = (res_22) == 0;
            ctx.C = res_22 < lhs_22;
            ctx.V = (int)((lhs_22 ^ res_22) & (rhs_22 ^ res_22)) < 0;
            ctx.R3 = res_22;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020234A0, true);
            ctx.R14 = 0x0205F8F3;
            Recomp.PushActiveCall(0x0205F8F2);
            Funcs.FUN_020234A0(ctx); // bl       $020234a0
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F8F2)) return;
        L_0205F8F2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F8E0, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F900, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB58);
            ctx.R1 = 0x020FFD98;
            ctx.R2 = 0x00000002;
            // The first word of the 44-byte block is set to 0x020FFD98, and word +36 keeps the
            // result of FUN_020234A0.
            Memory.Write32(ctx.R5, ctx.R1);
            Memory.Write32(ctx.R5 + 36, ctx.R0);
            // R4 = the word at FUN_020234A0's result + 24, plus 184. It goes to FUN_0202B0BC as
            // R1, with R0 = block + 4, R2 = 2 and R3 = 0. After the call it is the base for the
            // halfword read at R4 + 18.
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 24);
            ctx.R0 = ctx.R5 + 4;
            ctx.R4 = ctx.R4 + 184;
            ctx.R1 = ctx.R4;
            uint lhs_23 = ctx.R6;
            uint rhs_23 = 0U;
            uint res_23 = lhs_23 + rhs_23;
            ctx.N = (int)(res_23) < 0;
            ctx.Z = (res_23) == 0;
            ctx.C = res_23 < lhs_23;
            ctx.V = (int)((lhs_23 ^ res_23) & (rhs_23 ^ res_23)) < 0;
            ctx.R3 = res_23;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202B0BC, true);
            ctx.R14 = 0x0205F909;
            Recomp.PushActiveCall(0x0205F908);
            Funcs.FUN_0202B0BC(ctx); // bl       $0202b0bc
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F908)) return;
        L_0205F908:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F900, 3, true);
            // Halfword +16 is cleared, and word +40 takes the zero-extended halfword from R4+18.
            Memory.Write16(ctx.R5 + 16, (ushort)(ctx.R6));
            // Halfword loads zero-extend. A halfword of 0x8001 is therefore stored at +40 as
            // 0x00008001.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 18);
            Memory.Write32(ctx.R5 + 40, ctx.R0);
        L_0205F90E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F900, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB44);
            ctx.R0 = 0x021A9C80;
            // R1 = 0 is the second argument for FUN_0202D5E8. R5 is zeroed here as well. From here
            // R5 supplies the zero for the third stack word of the FUN_0202BDDC calls, and it is
            // the second loop's starting counter.
            ctx.R1 = 0;
            // 0x021A9C80 now holds the 44-byte block, or zero. This is the value later readers of
            // that word see, not the one copied in the first loop.
            Memory.Write32(ctx.R0, ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB5C);
            ctx.R0 = 0x020FFA8B;
            uint val_24 = 0U;
            ctx.N = (int)(val_24) < 0;
            ctx.Z = (val_24) == 0;
            ctx.R5 = val_24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202D5E8, true);
            ctx.R14 = 0x0205F91D;
            Recomp.PushActiveCall(0x0205F91C);
            Funcs.FUN_0202D5E8(ctx); // bl       $0202d5e8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F91C)) return;
        L_0205F91C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F900, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F920, 3, true);
            // Each string-table lookup result is stored in its own stack slot, and FUN_02023278
            // receives that slot's address with R1 = 0. There are eight slots, at R13+40 down to
            // R13+12.
            Memory.Write32(ctx.R13 + 40, ctx.R0);
            // R0 is the slot's address, not its value, so FUN_02023278 reaches the stored value
            // through emulated memory.
            ctx.R0 = ctx.R13 + 40;
            uint val_25 = 0U;
            ctx.N = (int)(val_25) < 0;
            ctx.Z = (val_25) == 0;
            ctx.R1 = val_25;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02023278, true);
            ctx.R14 = 0x0205F927;
            Recomp.PushActiveCall(0x0205F926);
            Funcs.FUN_02023278(ctx); // bl       $02023278
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F926)) return;
        L_0205F926:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F920, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB60);
            // R4 becomes the base 0x0219C1F8 for the first four results. It keeps that value until
            // it is reused as the value 2 for the FUN_0202BDDC calls.
            ctx.R4 = 0x0219C1F8;
            uint val_26 = 0U;
            ctx.N = (int)(val_26) < 0;
            ctx.Z = (val_26) == 0;
            // R1 = 0 is set before the store because it is the argument for the next FUN_0202D5E8
            // call.
            ctx.R1 = val_26;
            // The eight results go to 0x0219C1F8 + 112, 116, 120 and 124, then to 0x0219C278 + 0,
            // 4, 8 and 12, in the order of the lookups.
            Memory.Write32(ctx.R4 + 112, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB64);
            ctx.R0 = 0x020FFAA0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202D5E8, true);
            ctx.R14 = 0x0205F933;
            Recomp.PushActiveCall(0x0205F932);
            Funcs.FUN_0202D5E8(ctx); // bl       $0202d5e8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F932)) return;
        L_0205F932:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F920, 5, true);
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R0 = ctx.R13 + 36;
            uint val_27 = 0U;
            ctx.N = (int)(val_27) < 0;
            ctx.Z = (val_27) == 0;
            ctx.R1 = val_27;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02023278, true);
            ctx.R14 = 0x0205F93D;
            Recomp.PushActiveCall(0x0205F93C);
            Funcs.FUN_02023278(ctx); // bl       $02023278
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F93C)) return;
        L_0205F93C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F920, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F940, 3, true);
            Memory.Write32(ctx.R4 + 116, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB68);
            ctx.R0 = 0x020FFAB5;
            uint val_28 = 0U;
            ctx.N = (int)(val_28) < 0;
            ctx.Z = (val_28) == 0;
            ctx.R1 = val_28;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202D5E8, true);
            ctx.R14 = 0x0205F947;
            Recomp.PushActiveCall(0x0205F946);
            Funcs.FUN_0202D5E8(ctx); // bl       $0202d5e8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F946)) return;
        L_0205F946:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F940, 5, true);
            Memory.Write32(ctx.R13 + 32, ctx.R0);
            ctx.R0 = ctx.R13 + 32;
            uint val_29 = 0U;
            ctx.N = (int)(val_29) < 0;
            ctx.Z = (val_29) == 0;
            ctx.R1 = val_29;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02023278, true);
            ctx.R14 = 0x0205F951;
            Recomp.PushActiveCall(0x0205F950);
            Funcs.FUN_02023278(ctx); // bl       $02023278
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F950)) return;
        L_0205F950:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F940, 5, true);
            Memory.Write32(ctx.R4 + 120, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB6C);
            ctx.R0 = 0x020FFACA;
            uint val_30 = 0U;
            ctx.N = (int)(val_30) < 0;
            ctx.Z = (val_30) == 0;
            ctx.R1 = val_30;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202D5E8, true);
            ctx.R14 = 0x0205F95B;
            Recomp.PushActiveCall(0x0205F95A);
            Funcs.FUN_0202D5E8(ctx); // bl       $0202d5e8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F95A)) return;
        L_0205F95A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F940, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F960, 2, true);
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R0 = ctx.R13 + 28;
            uint val_31 = 0U;
            ctx.N = (int)(val_31) < 0;
            ctx.Z = (val_31) == 0;
            ctx.R1 = val_31;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02023278, true);
            ctx.R14 = 0x0205F965;
            Recomp.PushActiveCall(0x0205F964);
            Funcs.FUN_02023278(ctx); // bl       $02023278
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F964)) return;
        L_0205F964:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F960, 5, true);
            Memory.Write32(ctx.R4 + 124, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB70);
            ctx.R0 = 0x020FFADF;
            uint val_32 = 0U;
            ctx.N = (int)(val_32) < 0;
            ctx.Z = (val_32) == 0;
            ctx.R1 = val_32;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202D5E8, true);
            ctx.R14 = 0x0205F96F;
            Recomp.PushActiveCall(0x0205F96E);
            Funcs.FUN_0202D5E8(ctx); // bl       $0202d5e8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F96E)) return;
        L_0205F96E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F960, 5, true);
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = ctx.R13 + 24;
            uint val_33 = 0U;
            ctx.N = (int)(val_33) < 0;
            ctx.Z = (val_33) == 0;
            ctx.R1 = val_33;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02023278, true);
            ctx.R14 = 0x0205F979;
            Recomp.PushActiveCall(0x0205F978);
            Funcs.FUN_02023278(ctx); // bl       $02023278
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F978)) return;
        L_0205F978:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F960, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F980, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB74);
            // R6 is no longer needed as a zero source now that R5 holds zero. It is reused as the
            // base 0x0219C278 for the second group of four results, and later as the source of the
            // four words read back for FUN_0202BDDC.
            ctx.R6 = 0x0219C278;
            uint val_34 = 0U;
            ctx.N = (int)(val_34) < 0;
            ctx.Z = (val_34) == 0;
            ctx.R1 = val_34;
            Memory.Write32(ctx.R6, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB78);
            ctx.R0 = 0x020FFAF4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202D5E8, true);
            ctx.R14 = 0x0205F985;
            Recomp.PushActiveCall(0x0205F984);
            Funcs.FUN_0202D5E8(ctx); // bl       $0202d5e8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F984)) return;
        L_0205F984:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F980, 5, true);
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = ctx.R13 + 20;
            uint val_35 = 0U;
            ctx.N = (int)(val_35) < 0;
            ctx.Z = (val_35) == 0;
            ctx.R1 = val_35;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02023278, true);
            ctx.R14 = 0x0205F98F;
            Recomp.PushActiveCall(0x0205F98E);
            Funcs.FUN_02023278(ctx); // bl       $02023278
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F98E)) return;
        L_0205F98E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F980, 5, true);
            Memory.Write32(ctx.R6 + 4, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB7C);
            ctx.R0 = 0x020FFB09;
            uint val_36 = 0U;
            ctx.N = (int)(val_36) < 0;
            ctx.Z = (val_36) == 0;
            ctx.R1 = val_36;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202D5E8, true);
            ctx.R14 = 0x0205F999;
            Recomp.PushActiveCall(0x0205F998);
            Funcs.FUN_0202D5E8(ctx); // bl       $0202d5e8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F998)) return;
        L_0205F998:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F980, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F9A0, 1, true);
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = ctx.R13 + 16;
            uint val_37 = 0U;
            ctx.N = (int)(val_37) < 0;
            ctx.Z = (val_37) == 0;
            ctx.R1 = val_37;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02023278, true);
            ctx.R14 = 0x0205F9A3;
            Recomp.PushActiveCall(0x0205F9A2);
            Funcs.FUN_02023278(ctx); // bl       $02023278
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F9A2)) return;
        L_0205F9A2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F9A0, 5, true);
            Memory.Write32(ctx.R6 + 8, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB80);
            ctx.R0 = 0x020FFB20;
            uint val_38 = 0U;
            ctx.N = (int)(val_38) < 0;
            ctx.Z = (val_38) == 0;
            ctx.R1 = val_38;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202D5E8, true);
            ctx.R14 = 0x0205F9AD;
            Recomp.PushActiveCall(0x0205F9AC);
            Funcs.FUN_0202D5E8(ctx); // bl       $0202d5e8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F9AC)) return;
        L_0205F9AC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F9A0, 5, true);
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = ctx.R13 + 12;
            uint val_39 = 0U;
            ctx.N = (int)(val_39) < 0;
            ctx.Z = (val_39) == 0;
            ctx.R1 = val_39;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02023278, true);
            ctx.R14 = 0x0205F9B7;
            Recomp.PushActiveCall(0x0205F9B6);
            Funcs.FUN_02023278(ctx); // bl       $02023278
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F9B6)) return;
        L_0205F9B6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F9A0, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F9C0, 9, true);
            Memory.Write32(ctx.R6 + 12, ctx.R0);
            // Each of the four words at 0x0219C278 has 0xB8 (184) added. The words at +4 and +12
            // of that address become R1 and R2 for FUN_0202BDDC.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R6);
            // The three stack words are 2 (held in R4, which is also ORed in after each call), 1,
            // and R5 = 0.
            ctx.R4 = 0x00000002;
            Memory.Write32(ctx.R13, ctx.R4);
            ctx.R0 = 0x00000001;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            uint lhs_40 = ctx.R2;
            // Each of the four calls reads R1 from the adjusted word + 4 and R2 from the adjusted
            // word + 12. For example, a stored word of 0x02200000 gives R1 from 0x022000BC and R2
            // from 0x022000C4.
            uint rhs_40 = 0xB8U;
            uint res_40 = lhs_40 + rhs_40;
            ctx.C = res_40 < lhs_40;
            ctx.V = (int)((lhs_40 ^ res_40) & (rhs_40 ^ res_40)) < 0;
            ctx.R2 = res_40;
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB84);
            // The four FUN_0202BDDC targets are 0x0219C79C, 0x0219C820, 0x0219C8A4 and 0x0219C928,
            // each 0x84 (132) bytes apart.
            ctx.R0 = 0x0219C79C;
            // R2 is loaded last because R2 is the base for both reads. Loading it earlier would
            // move the base for the R1 read.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 12);
            uint val_41 = 2U;
            ctx.N = (int)(val_41) < 0;
            ctx.Z = (val_41) == 0;
            ctx.R3 = val_41;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202BDDC, true);
            ctx.R14 = 0x0205F9D3;
            Recomp.PushActiveCall(0x0205F9D2);
            Funcs.FUN_0202BDDC(ctx); // bl       $0202bddc
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F9D2)) return;
        L_0205F9D2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F9C0, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F9E0, 11, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB84);
            ctx.R0 = 0x0219C79C;
            // R3 = 2 is set early for the next FUN_0202BDDC call. Nothing between here and that
            // call writes R3.
            ctx.R3 = 0x00000002;
            // After each call, 2 (R4) is ORed into the word at the target plus 100. For example,
            // 0x0219C79C + 100 = 0x0219C800. The later blocks reach the same kind of word through
            // different bases: 0x0219C81C + 104 = 0x0219C884, which is 0x0219C820 + 100.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 100);
            ctx.R1 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB84);
            ctx.R0 = 0x0219C79C;
            // The OR sets bit 1 (value 2) in the word and leaves every other bit as it was.
            ctx.R1 = ctx.R1 | ctx.R4;
            Memory.Write32(ctx.R0 + 100, ctx.R1);
            // The next call is built from the second stored result, read from 0x0219C278 + 4.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 4);
            ctx.R0 = 0x00000001;
            Memory.Write32(ctx.R13, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            uint lhs_42 = ctx.R2;
            uint rhs_42 = 0xB8U;
            uint res_42 = lhs_42 + rhs_42;
            ctx.N = (int)(res_42) < 0;
            ctx.Z = (res_42) == 0;
            ctx.C = res_42 < lhs_42;
            ctx.V = (int)((lhs_42 ^ res_42) & (rhs_42 ^ res_42)) < 0;
            ctx.R2 = res_42;
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB88);
            ctx.R0 = 0x0219C820;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 12);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202BDDC, true);
            ctx.R14 = 0x0205F9F7;
            Recomp.PushActiveCall(0x0205F9F6);
            Funcs.FUN_0202BDDC(ctx); // bl       $0202bddc
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F9F6)) return;
        L_0205F9F6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205F9E0, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA00, 11, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB8C);
            ctx.R0 = 0x0219C81C;
            ctx.R3 = 0x00000002;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 104);
            ctx.R1 = ctx.R1 | ctx.R4;
            Memory.Write32(ctx.R0 + 104, ctx.R1);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 8);
            ctx.R0 = 0x00000001;
            Memory.Write32(ctx.R13, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            uint lhs_43 = ctx.R2;
            uint rhs_43 = 0xB8U;
            uint res_43 = lhs_43 + rhs_43;
            ctx.N = (int)(res_43) < 0;
            ctx.Z = (res_43) == 0;
            ctx.C = res_43 < lhs_43;
            ctx.V = (int)((lhs_43 ^ res_43) & (rhs_43 ^ res_43)) < 0;
            ctx.R2 = res_43;
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB90);
            ctx.R0 = 0x0219C8A4;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 12);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202BDDC, true);
            ctx.R14 = 0x0205FA17;
            Recomp.PushActiveCall(0x0205FA16);
            Funcs.FUN_0202BDDC(ctx); // bl       $0202bddc
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FA16)) return;
        L_0205FA16:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA00, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA20, 11, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB94);
            // 0x0219C89C + 108 = 0x0219C908, which is 0x0219C8A4 + 100. This is the same kind of
            // word for the third target.
            ctx.R0 = 0x0219C89C;
            ctx.R3 = 0x00000002;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 108);
            ctx.R1 = ctx.R1 | ctx.R4;
            Memory.Write32(ctx.R0 + 108, ctx.R1);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 12);
            ctx.R0 = 0x00000001;
            Memory.Write32(ctx.R13, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            uint lhs_44 = ctx.R2;
            uint rhs_44 = 0xB8U;
            uint res_44 = lhs_44 + rhs_44;
            ctx.N = (int)(res_44) < 0;
            ctx.Z = (res_44) == 0;
            ctx.C = res_44 < lhs_44;
            ctx.V = (int)((lhs_44 ^ res_44) & (rhs_44 ^ res_44)) < 0;
            ctx.R2 = res_44;
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB98);
            ctx.R0 = 0x0219C928;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 12);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202BDDC, true);
            ctx.R14 = 0x0205FA37;
            Recomp.PushActiveCall(0x0205FA36);
            Funcs.FUN_0202BDDC(ctx); // bl       $0202bddc
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FA36)) return;
        L_0205FA36:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA20, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA40, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB9C);
            ctx.R0 = 0x0219C91C;
            // FUN_020234A0 is called again, with R0 = the word at 0x0219C078 + 80, R1 =
            // 0x020FFA28, R2 = 3 and R3 = 0. Its result goes to 0x0219C0F8 + 40.
            ctx.R2 = 0x00000003;
            // 0x0219C91C + 112 = 0x0219C98C, the word 100 bytes past the fourth target 0x0219C928.
            // This OR is not followed by another FUN_0202BDDC call.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 112);
            ctx.R3 = 0x00000000;
            uint val_45 = ctx.R1 | ctx.R4;
            ctx.N = (int)(val_45) < 0;
            ctx.Z = (val_45) == 0;
            ctx.R1 = val_45;
            Memory.Write32(ctx.R0 + 112, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB2C);
            ctx.R0 = 0x0219C078;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FBA0);
            ctx.R1 = 0x020FFA28;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 80);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020234A0, true);
            ctx.R14 = 0x0205FA4D;
            Recomp.PushActiveCall(0x0205FA4C);
            Funcs.FUN_020234A0(ctx); // bl       $020234a0
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FA4C)) return;
        L_0205FA4C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA40, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FBA4);
            ctx.R1 = 0x0219C0F8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FBA8);
            // R6 = 0x0219C2A8 is the word table filled by the second loop. R5 is still zero from
            // before the lookups, so the loop starts at index 0.
            ctx.R6 = 0x0219C2A8;
            Memory.Write32(ctx.R1 + 40, ctx.R0);
        // The loop runs for R5 = 0 to 14. Each pass fills one table slot and one 320-byte entry at
        // 0x0219CEAC.
        L_0205FA52:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA40, 2, true);
            Recomp.NoteBlock(ctx, 0x0205FA52);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0205FA52);
            }
            uint lhs_46 = ctx.R5;
            uint rhs_46 = 0U;
            uint res_46 = lhs_46 - rhs_46;
            ctx.Z = (res_46) == 0;
            ctx.C = lhs_46 >= rhs_46;
            ctx.V = (int)((lhs_46 ^ rhs_46) & (lhs_46 ^ res_46)) < 0;
            // Indices 0, 2 and 8 use FUN_0206003C and FUN_0205FD28 with 0x0219C79C and R3 = 2. All
            // other indices use FUN_02060018 and FUN_0205FED4 with 0x0219C8A4, R3 = 0 and a stack
            // word of 2.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205FA5E, true);
            }
            else {
                // The tests against 0, 2 and 8 run in that order. For R5 = 2, the second test sets
                // Z and control joins L_0205FA5E. For R5 = 5, all three fail and control goes to
                // L_0205FA78.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA40, 2, true);
                uint lhs_47 = ctx.R5;
                uint rhs_47 = 2U;
                uint res_47 = lhs_47 - rhs_47;
                ctx.Z = (res_47) == 0;
                ctx.C = lhs_47 >= rhs_47;
                ctx.V = (int)((lhs_47 ^ rhs_47) & (lhs_47 ^ res_47)) < 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205FA5E, true);
                }
                else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA40, 2, true);
                    uint lhs_48 = ctx.R5;
                    uint rhs_48 = 8U;
                    uint res_48 = lhs_48 - rhs_48;
                    ctx.Z = (res_48) == 0;
                    ctx.C = lhs_48 >= rhs_48;
                    ctx.V = (int)((lhs_48 ^ rhs_48) & (lhs_48 ^ res_48)) < 0;
                    if (!ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205FA78, true);
                        goto L_0205FA78;
                    }
                }
            }
        L_0205FA5E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA40, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA60, 3, true);
            // FUN_0206003C is called with R0 = 0 and R1 = 0.
            ctx.R0 = 0;
            uint val_49 = 0U;
            ctx.N = (int)(val_49) < 0;
            ctx.Z = (val_49) == 0;
            ctx.R1 = val_49;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206003C, true);
            ctx.R14 = 0x0205FA67;
            Recomp.PushActiveCall(0x0205FA66);
            Funcs.FUN_0206003C(ctx); // bl       $0206003c
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FA66)) return;
        L_0205FA66:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA60, 2, true);
            // A zero result skips the second call. R1 is then zero, and zero is the value stored
            // in the table.
            uint val_50 = ctx.R0;
            // Only Z is set from R0. R1 takes the same value, so the zero case needs no further
            // move before the table store.
            ctx.Z = (val_50) == 0;
            ctx.R1 = val_50;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205FA76, true);
                goto L_0205FA76;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA60, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB84);
            // FUN_0205FD28 gets R0 = the FUN_0206003C result, R1 = the index, R2 = 0x0219C79C and
            // R3 = 2. Its result becomes the table value.
            ctx.R2 = 0x0219C79C;
            uint lhs_51 = ctx.R5;
            uint rhs_51 = 0U;
            uint res_51 = lhs_51 + rhs_51;
            ctx.C = res_51 < lhs_51;
            ctx.V = (int)((lhs_51 ^ res_51) & (rhs_51 ^ res_51)) < 0;
            ctx.R1 = res_51;
            uint val_52 = 2U;
            ctx.N = (int)(val_52) < 0;
            ctx.Z = (val_52) == 0;
            ctx.R3 = val_52;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205FD28, true);
            ctx.R14 = 0x0205FA75;
            Recomp.PushActiveCall(0x0205FA74);
            Funcs.FUN_0205FD28(ctx); // bl       $0205fd28
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FA74)) return;
        L_0205FA74:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA60, 1, true);
            // The FUN_0205FD28 result moves to R1, the register the table store reads.
            ctx.R1 = ctx.R0;
        L_0205FA76:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA60, 1, true);
            // Both branches meet at L_0205FA94 with the table value in R1.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205FA94, true);
            goto L_0205FA94;
        L_0205FA78:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA60, 4, true);
            ctx.R0 = 0;
            uint val_53 = 0U;
            ctx.N = (int)(val_53) < 0;
            ctx.Z = (val_53) == 0;
            ctx.R1 = val_53;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02060018, true);
            ctx.R14 = 0x0205FA81;
            Recomp.PushActiveCall(0x0205FA80);
            Funcs.FUN_02060018(ctx); // bl       $02060018
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FA80)) return;
        L_0205FA80:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA80, 2, true);
            uint val_54 = ctx.R0;
            ctx.Z = (val_54) == 0;
            ctx.R1 = val_54;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205FA94, true);
                goto L_0205FA94;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA80, 7, true);
            // The stack word 2 is written at R13 before FUN_0205FED4. R0 still holds the
            // FUN_02060018 result, and R1, R2 and R3 become the index, 0x0219C8A4 and 0.
            ctx.R1 = 0x00000002;
            Memory.Write32(ctx.R13, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB90);
            ctx.R2 = 0x0219C8A4;
            uint lhs_55 = ctx.R5;
            uint rhs_55 = 0U;
            uint res_55 = lhs_55 + rhs_55;
            ctx.C = res_55 < lhs_55;
            ctx.V = (int)((lhs_55 ^ res_55) & (rhs_55 ^ res_55)) < 0;
            ctx.R1 = res_55;
            uint val_56 = 0U;
            ctx.N = (int)(val_56) < 0;
            ctx.Z = (val_56) == 0;
            ctx.R3 = val_56;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205FED4, true);
            ctx.R14 = 0x0205FA93;
            Recomp.PushActiveCall(0x0205FA92);
            Funcs.FUN_0205FED4(ctx); // bl       $0205fed4
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FA92)) return;
        L_0205FA92:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA80, 1, true);
            ctx.R1 = ctx.R0;
        L_0205FA94:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FA80, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FAA0, 6, true);
            ctx.R0 = ctx.R5 << 2;
            // The table store uses index * 4. For R5 = 14, the word goes to 0x0219C2A8 + 56 =
            // 0x0219C2E0.
            Memory.Write32(ctx.R6 + ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5 << 2;
            // As in the first loop, the stride is R5 * 320. For example, R5 = 14 gives 4480
            // (0x1180), so the last entry starts at 0x0219CEAC + 0x1180 = 0x0219E02C.
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R2 = ctx.R0 << 6;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FBAC);
            ctx.R0 = 0x0219CEAC;
            // R4 holds the entry address across FUN_0205DBB0, FUN_020C2C60 and FUN_020BEF78. Each
            // of them gets the entry address in R0, except FUN_0205DBB0, which gets entry + 68.
            ctx.R4 = ctx.R0 + ctx.R2;
            ctx.R0 = ctx.R4;
            uint lhs_57 = ctx.R0;
            uint rhs_57 = 68U;
            uint res_57 = lhs_57 + rhs_57;
            ctx.C = res_57 < lhs_57;
            ctx.V = (int)((lhs_57 ^ res_57) & (rhs_57 ^ res_57)) < 0;
            // FUN_0205DBB0 gets R0 = entry + 68 and R2 = 0. R1 still holds the table value just
            // stored.
            ctx.R0 = res_57;
            uint val_58 = 0U;
            ctx.N = (int)(val_58) < 0;
            ctx.Z = (val_58) == 0;
            ctx.R2 = val_58;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205DBB0, true);
            ctx.R14 = 0x0205FAAD;
            Recomp.PushActiveCall(0x0205FAAC);
            Funcs.FUN_0205DBB0(ctx); // bl       $0205dbb0
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FAAC)) return;
        L_0205FAAC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FAA0, 6, true);
            // (R5 << 16) >> 16 passes the low 16 bits of the index to FUN_020C2C60.
            ctx.R1 = ctx.R5 << 16;
            uint lhs_59 = ctx.R4;
            uint rhs_59 = 0U;
            uint res_59 = lhs_59 + rhs_59;
            ctx.V = (int)((lhs_59 ^ res_59) & (rhs_59 ^ res_59)) < 0;
            ctx.R0 = res_59;
            // An LSR by 16 takes its carry from bit 15 of R5 << 16. That bit is always zero, so C
            // is false.
            uint val_60 = ctx.R1 >> 16;
            ctx.N = (int)(val_60) < 0;
            ctx.Z = (val_60) == 0;
            ctx.C = (ctx.R1 & 0x00008000) != 0;
            ctx.R1 = val_60;
            // As in the first loop, word +40 of the entry is set to the entry's own address before
            // FUN_020C2C60 runs.
            Memory.Write32(ctx.R4 + 40, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C2C60, true);
            ctx.R14 = 0x0205FAB9;
            Recomp.PushActiveCall(0x0205FAB8);
            Funcs.FUN_020C2C60(ctx); // bl       $020c2c60
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FAB8)) return;
        L_0205FAB8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FAA0, 4, true);
            uint lhs_61 = ctx.R4;
            uint rhs_61 = 0U;
            uint res_61 = lhs_61 + rhs_61;
            ctx.C = res_61 < lhs_61;
            ctx.V = (int)((lhs_61 ^ res_61) & (rhs_61 ^ res_61)) < 0;
            ctx.R0 = res_61;
            uint val_62 = 0U;
            ctx.N = (int)(val_62) < 0;
            ctx.Z = (val_62) == 0;
            // FUN_020BEF78 is called with R0 = the entry and R1 = 0.
            ctx.R1 = val_62;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BEF78, true);
            ctx.R14 = 0x0205FAC1;
            Recomp.PushActiveCall(0x0205FAC0);
            Funcs.FUN_020BEF78(ctx); // bl       $020bef78
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FAC0)) return;
        L_0205FAC0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FAC0, 3, true);
            // Unlike the first loop's counter, this increment is not masked to 16 bits. The mask
            // is applied only to the copy passed to FUN_020C2C60.
            ctx.R5 = ctx.R5 + 1;
            uint lhs_63 = ctx.R5;
            uint rhs_63 = 15U;
            uint res_63 = lhs_63 - rhs_63;
            ctx.N = (int)(res_63) < 0;
            ctx.Z = (res_63) == 0;
            ctx.C = lhs_63 >= rhs_63;
            ctx.V = (int)((lhs_63 ^ rhs_63) & (lhs_63 ^ res_63)) < 0;
            // The assignments above make N the sign of R5 - 15 and V its signed overflow. With no
            // overflow, N != V holds exactly when R5 < 15 as a signed value. The loop therefore
            // stops after the pass for 14, once R5 has been incremented to 15.
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205FA52, true);
                goto L_0205FA52;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FAC0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202D400, true);
            ctx.R14 = 0x0205FACB;
            Recomp.PushActiveCall(0x0205FACA);
            // This method sets no argument registers before calling FUN_0202D400.
            Funcs.FUN_0202D400(ctx); // bl       $0202d400
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FACA)) return;
        L_0205FACA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FAC0, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB2C);
            // FUN_0202E420 gets R0 = 0x020FFB37, R1 = the word at 0x0219C078 + 80, R2 = 0 and R3 =
            // 0, and its result goes to 0x0219C0F8 + 32. The next call uses R0 = 0x020FFB47 and
            // stores its result at +64. Both words are written before the block request, so they
            // are set on either path that follows.
            ctx.R1 = 0x0219C078;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FBB0);
            ctx.R0 = 0x020FFB37;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 80);
            ctx.R2 = 0;
            uint val_64 = 0U;
            ctx.N = (int)(val_64) < 0;
            ctx.Z = (val_64) == 0;
            ctx.R3 = val_64;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202E420, true);
            ctx.R14 = 0x0205FAD9;
            Recomp.PushActiveCall(0x0205FAD8);
            Funcs.FUN_0202E420(ctx); // bl       $0202e420
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FAD8)) return;
        L_0205FAD8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FAC0, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FAE0, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FBA4);
            ctx.R4 = 0x0219C0F8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB2C);
            ctx.R1 = 0x0219C078;
            Memory.Write32(ctx.R4 + 32, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FBB4);
            ctx.R0 = 0x020FFB47;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 80);
            ctx.R2 = 0;
            uint val_65 = 0U;
            ctx.N = (int)(val_65) < 0;
            ctx.Z = (val_65) == 0;
            ctx.R3 = val_65;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202E420, true);
            ctx.R14 = 0x0205FAEB;
            Recomp.PushActiveCall(0x0205FAEA);
            Funcs.FUN_0202E420(ctx); // bl       $0202e420
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FAEA)) return;
        L_0205FAEA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FAE0, 6, true);
            Memory.Write32(ctx.R4 + 64, ctx.R0);
            // R4 = 0x75 << 2 = 0x1D4 (468), the size for the third block request. R4 keeps this
            // value across the calls below until the tail fields have been written.
            ctx.R4 = 0x00000075;
            ctx.R4 = ctx.R4 << 2;
            uint lhs_66 = ctx.R4;
            uint rhs_66 = 0U;
            uint res_66 = lhs_66 + rhs_66;
            ctx.N = (int)(res_66) < 0;
            ctx.Z = (res_66) == 0;
            ctx.C = res_66 < lhs_66;
            ctx.V = (int)((lhs_66 ^ res_66) & (rhs_66 ^ res_66)) < 0;
            ctx.R0 = res_66;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x0205FAF7;
            Recomp.PushActiveCall(0x0205FAF6);
            Funcs.FUN_02026998(ctx); // bl       $02026998
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FAF6)) return;
        L_0205FAF6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FAE0, 3, true);
            uint lhs_67 = ctx.R0;
            uint rhs_67 = 0U;
            uint res_67 = lhs_67 + rhs_67;
            ctx.N = (int)(res_67) < 0;
            ctx.Z = (res_67) == 0;
            ctx.C = res_67 < lhs_67;
            ctx.V = (int)((lhs_67 ^ res_67) & (rhs_67 ^ res_67)) < 0;
            ctx.R5 = res_67;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x0205FAFD;
            Recomp.PushActiveCall(0x0205FAFC);
            Funcs.FUN_02026E04(ctx); // bl       $02026e04
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FAFC)) return;
        L_0205FAFC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FAE0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FB00, 3, true);
            ctx.R1 = 0x00000001;
            // The size 468 and the value 1 are written through the FUN_02026E04 result, as they
            // were for the two smaller blocks.
            Memory.Write32(ctx.R0, ctx.R4);
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint lhs_68 = ctx.R5;
            uint rhs_68 = 0U;
            uint res_68 = lhs_68 - rhs_68;
            ctx.N = (int)(res_68) < 0;
            ctx.Z = (res_68) == 0;
            ctx.C = lhs_68 >= rhs_68;
            ctx.V = (int)((lhs_68 ^ rhs_68) & (lhs_68 ^ res_68)) < 0;
            // A nonzero block continues at L_0205FB08. Zero jumps to L_0205FC28, which skips the
            // fill and stores zero at 0x0219C0F8 + 56.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205FB08, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FB00, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205FC28, true);
                goto L_0205FC28;
            }
        L_0205FB08:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FB00, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FB2C);
            ctx.R0 = 0x0219C078;
            // R6 takes the word at 0x0219C078 + 80 before FUN_0202F99C is called with R0 = the
            // 468-byte block. R6 then becomes R1 for the third FUN_0202E420 call.
            ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 80);
            uint lhs_69 = ctx.R5;
            uint rhs_69 = 0U;
            uint res_69 = lhs_69 + rhs_69;
            ctx.N = (int)(res_69) < 0;
            ctx.Z = (res_69) == 0;
            ctx.C = res_69 < lhs_69;
            ctx.V = (int)((lhs_69 ^ res_69) & (rhs_69 ^ res_69)) < 0;
            ctx.R0 = res_69;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202F99C, true);
            ctx.R14 = 0x0205FB13;
            Recomp.PushActiveCall(0x0205FB12);
            Funcs.FUN_0202F99C(ctx); // bl       $0202f99c
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FB12)) return;
        L_0205FB12:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FB00, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FB20, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FBB8);
            ctx.R0 = 0x02100048;
            uint lhs_70 = ctx.R6;
            uint rhs_70 = 0U;
            uint res_70 = lhs_70 + rhs_70;
            ctx.C = res_70 < lhs_70;
            ctx.V = (int)((lhs_70 ^ res_70) & (rhs_70 ^ res_70)) < 0;
            ctx.R1 = res_70;
            // Word +0 of the 468-byte block gets 0x02100048, and word +24 gets 0x02100074.
            Memory.Write32(ctx.R5, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FBBC);
            ctx.R0 = 0x02100074;
            // With R3 cleared at L_0205FBC4, FUN_0202E420 gets R0 = 0x020FFE20, R1 = R6, R2 = 0
            // and R3 = 0.
            ctx.R2 = 0;
            Memory.Write32(ctx.R5 + 24, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FBC0);
            ctx.R0 = 0x020FFE20;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205FBC4, true);
        // This label is reached by falling through, and it is also a case in the return switch.
        L_0205FBC4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FBC0, 3, true);
            uint val_71 = 0U;
            ctx.N = (int)(val_71) < 0;
            ctx.Z = (val_71) == 0;
            ctx.R3 = val_71;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202E420, true);
            ctx.R14 = 0x0205FBCB;
            Recomp.PushActiveCall(0x0205FBCA);
            Funcs.FUN_0202E420(ctx); // bl       $0202e420
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FBCA)) return;
        L_0205FBCA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FBC0, 6, true);
            // R6 now holds the FUN_0202E420 result. It is passed to FUN_0202FB38 together with the
            // block, and then alone to FUN_0202F410.
            ctx.R6 = ctx.R0;
            ctx.R0 = ctx.R5;
            uint lhs_72 = ctx.R6;
            uint rhs_72 = 0U;
            uint res_72 = lhs_72 + rhs_72;
            ctx.C = res_72 < lhs_72;
            ctx.V = (int)((lhs_72 ^ res_72) & (rhs_72 ^ res_72)) < 0;
            ctx.R1 = res_72;
            uint val_73 = 0U;
            ctx.N = (int)(val_73) < 0;
            ctx.Z = (val_73) == 0;
            ctx.R2 = val_73;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202FB38, true);
            ctx.R14 = 0x0205FBD7;
            Recomp.PushActiveCall(0x0205FBD6);
            Funcs.FUN_0202FB38(ctx); // bl       $0202fb38
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FBD6)) return;
        L_0205FBD6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FBC0, 3, true);
            uint lhs_74 = ctx.R6;
            uint rhs_74 = 0U;
            uint res_74 = lhs_74 + rhs_74;
            ctx.N = (int)(res_74) < 0;
            ctx.Z = (res_74) == 0;
            ctx.C = res_74 < lhs_74;
            ctx.V = (int)((lhs_74 ^ res_74) & (rhs_74 ^ res_74)) < 0;
            ctx.R0 = res_74;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202F410, true);
            ctx.R14 = 0x0205FBDD;
            Recomp.PushActiveCall(0x0205FBDC);
            Funcs.FUN_0202F410(ctx); // bl       $0202f410
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FBDC)) return;
        L_0205FBDC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FBC0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FBE0, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FC00, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FC20, 4, true);
            // R0 starts from R4 = 468, so 468 - 44 = 424 is the offset at which 0x0219C1C8 is
            // stored.
            ctx.R0 = ctx.R4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FD0C);
            ctx.R1 = 0x0219C1C8;
            // The tail fields are addressed as R4 minus an offset, with R4 = 468. Word +424 gets
            // 0x0219C1C8, and word +428 gets the block's own address plus 352.
            ctx.R0 = ctx.R0 - 44;
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - 116;
            // R1 = block + (468 - 116) = block + 352. That address is stored at offset 468 - 40 =
            // 428.
            ctx.R1 = ctx.R5 + ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - 40;
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 - 48;
            ctx.R0 = 0x00000000;
            // Word +420 is cleared, then halfword +464.
            Memory.Write32(ctx.R5 + ctx.R1, ctx.R0);
            ctx.R1 = ctx.R4 - 4;
            Memory.Write16(ctx.R5 + ctx.R1, (ushort)(ctx.R0));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FD10);
            ctx.R1 = 0x0000FFFE;
            ctx.R0 = ctx.R4 - 6;
            // Halfword +462 is set to 0xFFFE, and word +448 is cleared.
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)(ctx.R1));
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 - 20;
            ctx.R0 = 0x00000000;
            Memory.Write32(ctx.R5 + ctx.R1, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - 8;
            // The halfword at +460 (468 - 8) is read for the first bit clear, written back, then
            // read again for the second.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + ctx.R0);
            ctx.R0 = 0x00000002;
            // Halfword +460 has bit 1 cleared, then bit 0 cleared in a second read-modify-write.
            // Other bits keep their values.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - 8;
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)(ctx.R1));
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - 8;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + ctx.R0);
            ctx.R0 = 0x00000001;
            // R4 drops from 468 to 460 here and is then used as the offset for the final store.
            uint lhs_75 = ctx.R4;
            uint rhs_75 = 8U;
            uint res_75 = lhs_75 - rhs_75;
            ctx.C = lhs_75 >= rhs_75;
            ctx.V = (int)((lhs_75 ^ rhs_75) & (lhs_75 ^ res_75)) < 0;
            ctx.R4 = res_75;
            uint val_76 = ctx.R1 & ~ctx.R0;
            ctx.N = (int)(val_76) < 0;
            ctx.Z = (val_76) == 0;
            ctx.R1 = val_76;
            Memory.Write16(ctx.R5 + ctx.R4, (ushort)(ctx.R1));
        L_0205FC28:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FC20, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FD14);
            // R4 = 0x0219C0F8 stays set for the three FUN_0202F3DC calls. They take the words at
            // +32 and +64, and then, through the block pointer at +56, the block's word at +148.
            ctx.R4 = 0x0219C0F8;
            // Word +56 of 0x0219C0F8 holds the 468-byte block, or zero when none was returned.
            Memory.Write32(ctx.R4 + 56, ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202A15C, true);
            ctx.R14 = 0x0205FC31;
            Recomp.PushActiveCall(0x0205FC30);
            Funcs.FUN_0202A15C(ctx); // bl       $0202a15c
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FC30)) return;
        L_0205FC30:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FC20, 3, true);
            // R0 = the FUN_0202E420 result stored at +32. That word was written before the
            // 468-byte request, so it holds the same value on the zero-block path.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202F3DC, true);
            ctx.R14 = 0x0205FC37;
            Recomp.PushActiveCall(0x0205FC36);
            Funcs.FUN_0202F3DC(ctx); // bl       $0202f3dc
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FC36)) return;
        L_0205FC36:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FC20, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 64);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202F3DC, true);
            ctx.R14 = 0x0205FC3D;
            Recomp.PushActiveCall(0x0205FC3C);
            Funcs.FUN_0202F3DC(ctx); // bl       $0202f3dc
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FC3C)) return;
        L_0205FC3C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FC20, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FC40, 3, true);
            // With a 468-byte block stored at +56, R0 becomes the word at block + 148, which is
            // passed to FUN_0202F3DC.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 56);
            uint lhs_77 = ctx.R0;
            uint rhs_77 = 148U;
            uint res_77 = lhs_77 + rhs_77;
            ctx.N = (int)(res_77) < 0;
            ctx.Z = (res_77) == 0;
            ctx.C = res_77 < lhs_77;
            ctx.V = (int)((lhs_77 ^ res_77) & (rhs_77 ^ res_77)) < 0;
            ctx.R0 = res_77;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202F3DC, true);
            ctx.R14 = 0x0205FC47;
            Recomp.PushActiveCall(0x0205FC46);
            Funcs.FUN_0202F3DC(ctx); // bl       $0202f3dc
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FC46)) return;
        L_0205FC46:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FC40, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FD18);
            // This load of 0x0219C078 is charged at 0x0205FD18. FUN_020339F4 gets R0 = the word at
            // +80 and R1 = 0.
            ctx.R0 = 0x0219C078;
            uint val_78 = 0U;
            ctx.N = (int)(val_78) < 0;
            ctx.Z = (val_78) == 0;
            ctx.R1 = val_78;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 80);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020339F4, true);
            ctx.R14 = 0x0205FC51;
            Recomp.PushActiveCall(0x0205FC50);
            Funcs.FUN_020339F4(ctx); // bl       $020339f4
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FC50)) return;
        // Both paths meet here. The full setup arrives when FUN_020339F4 returns, and the nonzero
        // test near the start jumps here directly. Nothing below uses R4, R5 or R6 as they were
        // before this label, because each is set again first.
        L_0205FC50:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FC40, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FC60, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FD1C);
            // R5 holds the address 0x0219E1EC and R4 = 0x12 << 4 = 0x120 (288). Every access below
            // adds an offset from 288 to the word at 0x0219E1EC.
            ctx.R5 = 0x0219E1EC;
            ctx.R4 = 0x00000012;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R4 = ctx.R4 << 4;
            uint lhs_79 = ctx.R0;
            uint rhs_79 = ctx.R4;
            uint res_79 = lhs_79 + rhs_79;
            ctx.C = res_79 < lhs_79;
            ctx.V = (int)((lhs_79 ^ res_79) & (rhs_79 ^ res_79)) < 0;
            ctx.R0 = res_79;
            // R1 = 1 and R2 = 0x1A go to FUN_0206BF14, with R0 = the word at 0x0219E1EC plus 288.
            // R6 = 1 is kept for the stores of 1 in each group.
            ctx.R1 = 0x00000001;
            // R2 = 0x1A selects the value for the first of three groups. The second and third use
            // 0x1C and 0x5B, at bases 288 + 48 = 336 and 288 + 96 = 384.
            ctx.R2 = 0x0000001A;
            uint val_80 = 1U;
            ctx.N = (int)(val_80) < 0;
            ctx.Z = (val_80) == 0;
            ctx.R6 = val_80;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206BF14, true);
            ctx.R14 = 0x0205FC65;
            Recomp.PushActiveCall(0x0205FC64);
            Funcs.FUN_0206BF14(ctx); // bl       $0206bf14
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FC64)) return;
        L_0205FC64:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FC60, 14, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FC80, 9, true);
            // The word at 0x0219E1EC is re-read before every store, so any change a callee makes
            // to it is seen. For the group at 288, offsets 308 (8), 304 (1), 320 (0) and 324 (0)
            // are set.
            ctx.R1 = ctx.R4;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R1 = ctx.R1 + 20;
            ctx.R0 = 0x00000008;
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R0 = ctx.R0 + 16;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R6);
            ctx.R1 = ctx.R4;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R0 = 0x00000000;
            ctx.R1 = ctx.R1 + 32;
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R1 = ctx.R4;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R1 = ctx.R1 + 36;
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            // FUN_0206A638 gets R0 = the word at 0x0219E1EC plus 288, and R1 = 1. Each group runs
            // FUN_0206BF14, then its stores, then FUN_0206A638 on the same address.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R1 = 0x00000001;
            uint lhs_81 = ctx.R0;
            uint rhs_81 = ctx.R4;
            uint res_81 = lhs_81 + rhs_81;
            ctx.N = (int)(res_81) < 0;
            ctx.Z = (res_81) == 0;
            ctx.C = res_81 < lhs_81;
            ctx.V = (int)((lhs_81 ^ res_81) & (rhs_81 ^ res_81)) < 0;
            ctx.R0 = res_81;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206A638, true);
            ctx.R14 = 0x0205FC93;
            Recomp.PushActiveCall(0x0205FC92);
            Funcs.FUN_0206A638(ctx); // bl       $0206a638
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FC92)) return;
        L_0205FC92:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FC80, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FCA0, 1, true);
            // The second group at 336 sets offsets 356 (8) and 352 (1). The third, at 384, sets
            // offsets 404 (8) and 400 (1). Neither clears the two words at +32 and +36 that the
            // first group clears.
            ctx.R0 = ctx.R4;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R0 = ctx.R0 + 48;
            uint lhs_82 = ctx.R1;
            uint rhs_82 = ctx.R0;
            uint res_82 = lhs_82 + rhs_82;
            // R0 = the word + 336 for FUN_0206BF14, with R1 = 1 and R2 = 0x1C.
            ctx.C = res_82 < lhs_82;
            ctx.V = (int)((lhs_82 ^ res_82) & (rhs_82 ^ res_82)) < 0;
            ctx.R0 = res_82;
            ctx.R1 = 0x00000001;
            uint val_83 = 0x1CU;
            ctx.N = (int)(val_83) < 0;
            ctx.Z = (val_83) == 0;
            ctx.R2 = val_83;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206BF14, true);
            ctx.R14 = 0x0205FCA3;
            Recomp.PushActiveCall(0x0205FCA2);
            Funcs.FUN_0206BF14(ctx); // bl       $0206bf14
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FCA2)) return;
        L_0205FCA2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FCA0, 15, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FCC0, 1, true);
            ctx.R1 = ctx.R4;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R1 = ctx.R1 + 68;
            ctx.R0 = 0x00000008;
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R0 = ctx.R0 + 64;
            // R6 is not written again in this method after the first group sets it, so this store
            // also writes 1.
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R6);
            ctx.R0 = ctx.R4;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R0 = ctx.R0 + 48;
            uint lhs_84 = ctx.R1;
            uint rhs_84 = ctx.R0;
            uint res_84 = lhs_84 + rhs_84;
            ctx.C = res_84 < lhs_84;
            ctx.V = (int)((lhs_84 ^ res_84) & (rhs_84 ^ res_84)) < 0;
            ctx.R0 = res_84;
            uint val_85 = 1U;
            ctx.N = (int)(val_85) < 0;
            ctx.Z = (val_85) == 0;
            ctx.R1 = val_85;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206A638, true);
            ctx.R14 = 0x0205FCC3;
            Recomp.PushActiveCall(0x0205FCC2);
            Funcs.FUN_0206A638(ctx); // bl       $0206a638
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FCC2)) return;
        L_0205FCC2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FCC0, 8, true);
            // R0 = the word + 384 for FUN_0206BF14, with R1 = 1 and R2 = 0x5B.
            ctx.R0 = ctx.R4;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R0 = ctx.R0 + 96;
            uint lhs_86 = ctx.R1;
            uint rhs_86 = ctx.R0;
            uint res_86 = lhs_86 + rhs_86;
            ctx.C = res_86 < lhs_86;
            ctx.V = (int)((lhs_86 ^ res_86) & (rhs_86 ^ res_86)) < 0;
            ctx.R0 = res_86;
            ctx.R1 = 0x00000001;
            uint val_87 = 0x5BU;
            ctx.N = (int)(val_87) < 0;
            ctx.Z = (val_87) == 0;
            ctx.R2 = val_87;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206BF14, true);
            ctx.R14 = 0x0205FCD3;
            Recomp.PushActiveCall(0x0205FCD2);
            Funcs.FUN_0206BF14(ctx); // bl       $0206bf14
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FCD2)) return;
        L_0205FCD2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FCC0, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FCE0, 8, true);
            ctx.R1 = ctx.R4;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R1 = ctx.R1 + 116;
            ctx.R0 = 0x00000008;
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R0 = ctx.R0 + 112;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R6);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            // R4 grows from 288 to 384 here, the third group's base. It is not read again in this
            // method.
            ctx.R4 = ctx.R4 + 96;
            uint lhs_88 = ctx.R0;
            uint rhs_88 = ctx.R4;
            uint res_88 = lhs_88 + rhs_88;
            ctx.C = res_88 < lhs_88;
            ctx.V = (int)((lhs_88 ^ res_88) & (rhs_88 ^ res_88)) < 0;
            ctx.R0 = res_88;
            uint val_89 = 1U;
            ctx.N = (int)(val_89) < 0;
            ctx.Z = (val_89) == 0;
            ctx.R1 = val_89;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206A638, true);
            ctx.R14 = 0x0205FCF1;
            Recomp.PushActiveCall(0x0205FCF0);
            Funcs.FUN_0206A638(ctx); // bl       $0206a638
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FCF0)) return;
        L_0205FCF0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FCE0, 4, true);
            // The object at 0x0219C078 + 100 is read, and its first word is taken as a table
            // address. The word at +12 of that table is the call target, and R0 still holds the
            // object when the call is made.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 100);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12);
            uint call_target = ctx.R1;
            ctx.R14 = 0x0205FCF9;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(call_target, (call_target & 1) != 0);
            // R14 is set a second time, to the same value, just before the call.
            ctx.R14 = 0x0205FCF9;
            // This call goes through LookupFunc on a target read from memory. Unlike the direct
            // calls, it is not wrapped in PushActiveCall and PopActiveCall. Its resume point
            // 0x0205FCF8 still appears in both the entry list and the return switch.
            Recomp.LookupFunc(call_target)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FCF8)) return;
        L_0205FCF8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FCE0, 3, true);
            // FUN_0205B3B8 gets the same object in R0.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 100);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205B3B8, true);
            ctx.R14 = 0x0205FCFF;
            Recomp.PushActiveCall(0x0205FCFE);
            Funcs.FUN_0205B3B8(ctx); // bl       $0205b3b8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FCFE)) return;
        L_0205FCFE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FCE0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FD00, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FD20);
            // The closing FUN_0202988C call passes the opening call's R0, with R1 = 0x100B and R2
            // = 0.
            ctx.R0 = 0x020FFA13;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205FD24);
            ctx.R1 = 0x0000100B;
            uint val_90 = 0U;
            ctx.N = (int)(val_90) < 0;
            ctx.Z = (val_90) == 0;
            ctx.R2 = val_90;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202988C, true);
            ctx.R14 = 0x0205FD09;
            Recomp.PushActiveCall(0x0205FD08);
            Funcs.FUN_0202988C(ctx); // bl       $0202988c
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FD08)) return;
        L_0205FD08:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0205FD00, 2, true);
            // Adding 44 releases the reserved area before the pop. With R13 = 0xFC0 in the frame,
            // the five words are read from 0xFEC upward and R13 ends at 0x1000, its value on
            // entry.
            ctx.R13 = ctx.R13 + 44;
            uint pop_addr = ctx.R13;
            ctx.R4 = Memory.Read32(pop_addr);
            ctx.R5 = Memory.Read32(pop_addr + 4);
            ctx.R6 = Memory.Read32(pop_addr + 8);
            ctx.R7 = Memory.Read32(pop_addr + 12);
            // The saved R14 is kept in a local and not written back to ctx.R14. It decides where
            // control goes next, and its bit 0 sets the CPSR state bit.
            uint temp_r14 = Memory.Read32(pop_addr + 16);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_addr, 5, false);
            ctx.R13 = pop_addr + 20;
            // JumpCycles is charged for the restored address, and bit 0 of that address chooses
            // the state argument.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_r14, (temp_r14 & 1) != 0);
            // The return address restored from the saved words is compared with the one seen on
            // entry, both with bit 0 cleared. If they match, control falls through to the normal
            // exit at the bottom. Any other value is treated as a jump taken from this routine's
            // epilogue.
            if ((temp_r14 & 4294967294) != entry_return) {
                // Each case here must match a label in this method. A label removed or renamed
                // without updating this switch turns a resolvable return into the JumpError below.
                switch (temp_r14 & 4294967294) {
                    // Most cases are branch targets inside the method. Only 0x0205FCF8 is also a
                    // call return point. A restored address equal to some other return point, such
                    // as 0x0205F7D2, has no case and reaches JumpError.
                    case 0x0205F7DC: goto L_0205F7DC;
                    case 0x0205F816: goto L_0205F816;
                    case 0x0205F82E: goto L_0205F82E;
                    case 0x0205F854: goto L_0205F854;
                    case 0x0205F878: goto L_0205F878;
                    case 0x0205F89E: goto L_0205F89E;
                    case 0x0205F8A2: goto L_0205F8A2;
                    case 0x0205F90E: goto L_0205F90E;
                    case 0x0205FA52: goto L_0205FA52;
                    case 0x0205FA5E: goto L_0205FA5E;
                    case 0x0205FA76: goto L_0205FA76;
                    case 0x0205FA78: goto L_0205FA78;
                    case 0x0205FA94: goto L_0205FA94;
                    case 0x0205FB08: goto L_0205FB08;
                    case 0x0205FBC4: goto L_0205FBC4;
                    case 0x0205FC28: goto L_0205FC28;
                    case 0x0205FC50: goto L_0205FC50;
                    case 0x0205FCF8: goto L_0205FCF8;
                }
                // This unsigned test is true only for targets from 0x0205F7C6 up to 0x0205FD27,
                // because 0x0205F7C6 + 1378 (0x562) is 0x0205FD28. A target below 0x0205F7C6 wraps
                // to a large number and fails the test. So an address inside this routine that has
                // no case in the switch above throws, and anything outside the range is handed on
                // as an indirect jump.
                if ((temp_r14 & 4294967294) - 0x0205F7C6 < 1378) {
                    // JumpError receives the method name, the address 0x0205FD0A, and the restored
                    // value with bit 0 as it was read.
                    throw Recomp.JumpError("FUN_0205F7C4", 0x0205FD0A, temp_r14);
                }
                // ctx.R14 is copied before IndirectJump runs so that TailJump receives the value
                // as it was before that call.
                uint jmp_target_temp = ctx.R14;
                // IndirectJump runs the code at the restored address with ctx as the pop left it.
                // TailJump then receives the saved pre-jump R14 and the entry return address.
                Recomp.IndirectJump(ctx, temp_r14);
                Recomp.TailJump(ctx, jmp_target_temp, entry_return);
            }
            // 4294967263 is 0xFFFFFFDF, so only bit 5 of CPSR is cleared. Bit 0 of the return
            // address is then shifted into bit 5. For example, an odd return address sets bit 5
            // and an even one leaves it clear. All other CPSR bits keep their values.
            ctx.WriteCPSR((ctx.CPSR & 4294967263) | (temp_r14 & 1) << 5, 0xFF);
        }
    }
}

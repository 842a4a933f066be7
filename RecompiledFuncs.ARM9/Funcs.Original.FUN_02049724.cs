using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Two-stage prompt routine over ctx. It returns in R0: 0 when the first prompt's answer is
        /// out of range or selects resume_2049C4E; 1, 3 or 99 from the second stage; or
        /// FUN_020496D0's nonzero result unchanged via resume_204997C. A zero outcome never
        /// returns. It loops back to resume_2049728 instead. Values needed across calls live in
        /// R4–R7, which callees preserve under the ARM calling convention. R0–R3 are reloaded after
        /// every call.
        /// </summary>
        public static void FUN_02049724(RecompContext ctx) {
            // Runs ahead of the resume dispatch, so fresh and resumed entries both pass through
            // it. Only a fresh entry goes on to the block note, the poll at 0x02049724 and the
            // register push.
            Recomp.NoteEntry(0x02049724);
            // This is the caller's return address with the Thumb bit cleared, taken before any
            // call here overwrites R14. The epilogue compares the popped return address with it to
            // tell a plain return from a jump elsewhere.
            uint addr = ctx.R14 & ~1u;
            // On re-entry after a suspension, jump straight past the call that was interrupted.
            // Each address here is the return address of a call or the start of a block. All
            // labels stay at method scope so these gotos are legal in C#. No C# local may carry a
            // value across a label, because a resumed entry skips the assignment. All live state
            // is in ctx and ARM9 memory. addr is the one exception, and it is set before this
            // dispatch.
            if (Recomp.HasPendingResume) {
                // Each pending address is tried in ascending order, and the first one
                // TakePendingResume accepts wins. A resumed entry skips the register push and the
                // frame allocation, so it relies on ctx.R13 already pointing at the bottom of this
                // routine's 0x120-byte frame, with the saved block 0x120 above it. If no address
                // is accepted, control falls out of this block into the fresh-entry prologue.
                if (Recomp.TakePendingResume(0x02049728)) goto resume_2049728;
                if (Recomp.TakePendingResume(0x0204973A)) goto resume_204973A;
                // Not every address here is a call return. Addresses such as 0x02049742 and
                // 0x02049756 start blocks that are reached by a branch, and they match entries in
                // the epilogue's list of in-routine targets.
                if (Recomp.TakePendingResume(0x02049742)) goto resume_2049742;
                if (Recomp.TakePendingResume(0x02049756)) goto resume_2049756;
                if (Recomp.TakePendingResume(0x0204975C)) goto resume_204975C;
                if (Recomp.TakePendingResume(0x02049764)) goto resume_2049764;
                if (Recomp.TakePendingResume(0x02049776)) goto resume_2049776;
                if (Recomp.TakePendingResume(0x0204977C)) goto resume_204977C;
                if (Recomp.TakePendingResume(0x02049792)) goto resume_2049792;
                if (Recomp.TakePendingResume(0x02049798)) goto resume_2049798;
                if (Recomp.TakePendingResume(0x0204979E)) goto resume_204979E;
                if (Recomp.TakePendingResume(0x020497A0)) goto resume_20497A0;
                if (Recomp.TakePendingResume(0x020497B0)) goto resume_20497B0;
                if (Recomp.TakePendingResume(0x020497B4)) goto resume_20497B4;
                if (Recomp.TakePendingResume(0x020497C2)) goto resume_20497C2;
                if (Recomp.TakePendingResume(0x020497C6)) goto resume_20497C6;
                if (Recomp.TakePendingResume(0x020497D2)) goto resume_20497D2;
                if (Recomp.TakePendingResume(0x020497D4)) goto resume_20497D4;
                if (Recomp.TakePendingResume(0x020497DA)) goto resume_20497DA;
                if (Recomp.TakePendingResume(0x020497E0)) goto resume_20497E0;
                if (Recomp.TakePendingResume(0x020497EA)) goto resume_20497EA;
                if (Recomp.TakePendingResume(0x020497FE)) goto resume_20497FE;
                if (Recomp.TakePendingResume(0x0204980A)) goto resume_204980A;
                if (Recomp.TakePendingResume(0x0204980C)) goto resume_204980C;
                if (Recomp.TakePendingResume(0x0204981C)) goto resume_204981C;
                if (Recomp.TakePendingResume(0x02049826)) goto resume_2049826;
                if (Recomp.TakePendingResume(0x0204982C)) goto resume_204982C;
                if (Recomp.TakePendingResume(0x02049844)) goto resume_2049844;
                if (Recomp.TakePendingResume(0x02049864)) goto resume_2049864;
                if (Recomp.TakePendingResume(0x0204986C)) goto resume_204986C;
                if (Recomp.TakePendingResume(0x02049872)) goto resume_2049872;
                if (Recomp.TakePendingResume(0x02049882)) goto resume_2049882;
                if (Recomp.TakePendingResume(0x02049896)) goto resume_2049896;
                if (Recomp.TakePendingResume(0x020498A2)) goto resume_20498A2;
                if (Recomp.TakePendingResume(0x020498A4)) goto resume_20498A4;
                if (Recomp.TakePendingResume(0x020498B4)) goto resume_20498B4;
                if (Recomp.TakePendingResume(0x020498C2)) goto resume_20498C2;
                if (Recomp.TakePendingResume(0x020498D6)) goto resume_20498D6;
                if (Recomp.TakePendingResume(0x020498F6)) goto resume_20498F6;
                if (Recomp.TakePendingResume(0x02049900)) goto resume_2049900;
                if (Recomp.TakePendingResume(0x02049906)) goto resume_2049906;
                if (Recomp.TakePendingResume(0x0204991A)) goto resume_204991A;
                if (Recomp.TakePendingResume(0x0204992A)) goto resume_204992A;
                if (Recomp.TakePendingResume(0x02049936)) goto resume_2049936;
                if (Recomp.TakePendingResume(0x0204993C)) goto resume_204993C;
                if (Recomp.TakePendingResume(0x02049950)) goto resume_2049950;
                if (Recomp.TakePendingResume(0x02049956)) goto resume_2049956;
                if (Recomp.TakePendingResume(0x02049962)) goto resume_2049962;
                if (Recomp.TakePendingResume(0x02049964)) goto resume_2049964;
                if (Recomp.TakePendingResume(0x0204996A)) goto resume_204996A;
                if (Recomp.TakePendingResume(0x0204996E)) goto resume_204996E;
                if (Recomp.TakePendingResume(0x0204997C)) goto resume_204997C;
                if (Recomp.TakePendingResume(0x02049980)) goto resume_2049980;
                if (Recomp.TakePendingResume(0x0204998E)) goto resume_204998E;
                if (Recomp.TakePendingResume(0x02049990)) goto resume_2049990;
                if (Recomp.TakePendingResume(0x020499AC)) goto resume_20499AC;
                if (Recomp.TakePendingResume(0x020499B2)) goto resume_20499B2;
                if (Recomp.TakePendingResume(0x020499B6)) goto resume_20499B6;
                if (Recomp.TakePendingResume(0x020499C2)) goto resume_20499C2;
                if (Recomp.TakePendingResume(0x020499C4)) goto resume_20499C4;
                if (Recomp.TakePendingResume(0x020499C8)) goto resume_20499C8;
                if (Recomp.TakePendingResume(0x020499CC)) goto resume_20499CC;
                if (Recomp.TakePendingResume(0x020499D2)) goto resume_20499D2;
                if (Recomp.TakePendingResume(0x020499D6)) goto resume_20499D6;
                if (Recomp.TakePendingResume(0x020499EE)) goto resume_20499EE;
                if (Recomp.TakePendingResume(0x020499F4)) goto resume_20499F4;
                if (Recomp.TakePendingResume(0x020499FA)) goto resume_20499FA;
                if (Recomp.TakePendingResume(0x020499FE)) goto resume_20499FE;
                if (Recomp.TakePendingResume(0x02049A08)) goto resume_2049A08;
                if (Recomp.TakePendingResume(0x02049A12)) goto resume_2049A12;
                if (Recomp.TakePendingResume(0x02049A20)) goto resume_2049A20;
                if (Recomp.TakePendingResume(0x02049A28)) goto resume_2049A28;
                if (Recomp.TakePendingResume(0x02049A2E)) goto resume_2049A2E;
                if (Recomp.TakePendingResume(0x02049A34)) goto resume_2049A34;
                if (Recomp.TakePendingResume(0x02049A3A)) goto resume_2049A3A;
                if (Recomp.TakePendingResume(0x02049A40)) goto resume_2049A40;
                if (Recomp.TakePendingResume(0x02049A46)) goto resume_2049A46;
                if (Recomp.TakePendingResume(0x02049A4A)) goto resume_2049A4A;
                if (Recomp.TakePendingResume(0x02049A56)) goto resume_2049A56;
                if (Recomp.TakePendingResume(0x02049A60)) goto resume_2049A60;
                if (Recomp.TakePendingResume(0x02049B24)) goto resume_2049B24;
                if (Recomp.TakePendingResume(0x02049B30)) goto resume_2049B30;
                if (Recomp.TakePendingResume(0x02049B38)) goto resume_2049B38;
                if (Recomp.TakePendingResume(0x02049B3E)) goto resume_2049B3E;
                if (Recomp.TakePendingResume(0x02049B44)) goto resume_2049B44;
                if (Recomp.TakePendingResume(0x02049B4A)) goto resume_2049B4A;
                if (Recomp.TakePendingResume(0x02049B50)) goto resume_2049B50;
                if (Recomp.TakePendingResume(0x02049B6E)) goto resume_2049B6E;
                if (Recomp.TakePendingResume(0x02049B72)) goto resume_2049B72;
                if (Recomp.TakePendingResume(0x02049B7C)) goto resume_2049B7C;
                if (Recomp.TakePendingResume(0x02049B80)) goto resume_2049B80;
                if (Recomp.TakePendingResume(0x02049B86)) goto resume_2049B86;
                if (Recomp.TakePendingResume(0x02049B8A)) goto resume_2049B8A;
                if (Recomp.TakePendingResume(0x02049B94)) goto resume_2049B94;
                if (Recomp.TakePendingResume(0x02049B9E)) goto resume_2049B9E;
                if (Recomp.TakePendingResume(0x02049BAC)) goto resume_2049BAC;
                if (Recomp.TakePendingResume(0x02049BB4)) goto resume_2049BB4;
                if (Recomp.TakePendingResume(0x02049BBA)) goto resume_2049BBA;
                if (Recomp.TakePendingResume(0x02049BC0)) goto resume_2049BC0;
                if (Recomp.TakePendingResume(0x02049BC6)) goto resume_2049BC6;
                if (Recomp.TakePendingResume(0x02049BCC)) goto resume_2049BCC;
                if (Recomp.TakePendingResume(0x02049BD2)) goto resume_2049BD2;
                if (Recomp.TakePendingResume(0x02049BD6)) goto resume_2049BD6;
                if (Recomp.TakePendingResume(0x02049BE0)) goto resume_2049BE0;
                if (Recomp.TakePendingResume(0x02049BEA)) goto resume_2049BEA;
                if (Recomp.TakePendingResume(0x02049BF6)) goto resume_2049BF6;
                if (Recomp.TakePendingResume(0x02049BFE)) goto resume_2049BFE;
                if (Recomp.TakePendingResume(0x02049C04)) goto resume_2049C04;
                if (Recomp.TakePendingResume(0x02049C0A)) goto resume_2049C0A;
                if (Recomp.TakePendingResume(0x02049C10)) goto resume_2049C10;
                if (Recomp.TakePendingResume(0x02049C1A)) goto resume_2049C1A;
                if (Recomp.TakePendingResume(0x02049C22)) goto resume_2049C22;
                if (Recomp.TakePendingResume(0x02049C26)) goto resume_2049C26;
                if (Recomp.TakePendingResume(0x02049C2C)) goto resume_2049C2C;
                if (Recomp.TakePendingResume(0x02049C38)) goto resume_2049C38;
                if (Recomp.TakePendingResume(0x02049C3A)) goto resume_2049C3A;
                if (Recomp.TakePendingResume(0x02049C3C)) goto resume_2049C3C;
                if (Recomp.TakePendingResume(0x02049C42)) goto resume_2049C42;
                if (Recomp.TakePendingResume(0x02049C46)) goto resume_2049C46;
                if (Recomp.TakePendingResume(0x02049C4C)) goto resume_2049C4C;
                if (Recomp.TakePendingResume(0x02049C4E)) goto resume_2049C4E;
                if (Recomp.TakePendingResume(0x02049C5A)) goto resume_2049C5A;
                // resume_2049C5C is the epilogue itself. A run resumed there releases the frame
                // and pops straight away, returning whatever R0 holds in ctx.
                if (Recomp.TakePendingResume(0x02049C5C)) goto resume_2049C5C;
            }
            // Fetch cost is charged per 32-byte aligned region. FetchCycles(0x02049720, 2) covers
            // the two 16-bit instructions at 0x02049724 and 0x02049726.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049720, 2, true);
            // Only five places call NoteBlock: the entry and the four loop heads named in the next
            // comment. The same five places poll the scheduler.
            Recomp.NoteBlock(ctx, 0x02049724);
            // Polls the scheduler once the cycle count reaches the next event. Besides the entry,
            // only resume_2049728, resume_2049764, resume_20497DA and resume_20499C4 do this. Each
            // of them is reached by a jump back from a higher address, so every loop in this
            // routine passes at least one poll per turn.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02049724); }
            // r13_0 is the caller's stack pointer. The saved register block and then the frame are
            // both laid out below it.
            uint r13_0 = ctx.R13;
            // Saves R3–R7 and LR in a 24-byte block below the caller's stack pointer. The incoming
            // R3 is never read here, but its slot makes the block 24 bytes. With the 0x120 frame
            // the stack then drops by 0x138, a multiple of 8.
            uint addr_0 = r13_0 - 0x18;
            // The incoming R3 goes in the lowest slot and the return address in the highest. The
            // epilogue reads them back at the same offsets, 0 and 20, from the pointer it has
            // after dropping the frame.
            NTRModern.ARM9.Memory.Write32(addr_0, ctx.R3);
            NTRModern.ARM9.Memory.Write32(addr_0 + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(addr_0 + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(addr_0 + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(addr_0 + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(addr_0 + 20, ctx.R14);
            // The six consecutive stores are accounted for by subtracting
            // CPUTiming.SequentialSaving for a six-word run starting at addr_0. The epilogue makes
            // the matching subtraction for its six loads.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 6, true);
            // R13 is lowered only after all six stores, because they address the block through
            // addr_0 and not through ctx.R13.
            ctx.R13 = r13_0 - 0x18;
            // 0x120-byte frame. Layout:
            ctx.R13 = ctx.R13 - 0x120;
        resume_2049728:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049720, 9, true);
            Recomp.NoteBlock(ctx, 0x02049728);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02049728); }
            // Clearing R3 also supplies the zero for the words at sp, sp+4 and sp+8. Under the ARM
            // calling convention these are where arguments past R0–R3 go. Every call to
            // FUN_02045898 in this routine writes all three first.
            uint imm_0 = 0u;
            // N and Z follow the zero result of this flag-setting move. Nothing reads them before
            // the call, and the compare after the call sets fresh flags.
            ctx.N = ((int)imm_0) < 0;
            ctx.Z = imm_0 == 0u;
            ctx.R3 = imm_0;
            // All three argument words take the zero in R3, and R3 keeps that zero into the call
            // as the fourth register argument. sp and sp+4 are written before the pool loads and
            // sp+8 after them.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R3);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x4, ctx.R3);
            // ReadWordCycles charges a literal-pool load at that address. The register then gets
            // the constant directly, with no ARM9 memory access. The pool addresses lie after the
            // code, from 0x02049A64 and from 0x02049C60.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049A64);
            // R0, R1 and R2 come from consecutive pool words at 0x02049A64, 0x02049A68 and
            // 0x02049A6C. Each load is charged on its own, and the values are passed on unchanged.
            ctx.R0 = 1243538477u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049A68);
            ctx.R1 = 3541546391u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049A6C);
            ctx.R2 = 484180843u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x8, ctx.R3);
            // The branch cost is added before R14 is set and the callee runs, so the cycle count
            // already includes the jump when FUN_02045898 starts.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02045898, true);
            // The return address 0x0204973A is given bit 0 set, marking a return into Thumb state.
            // PushActiveCall records the even address, which the label below is also named after.
            ctx.R14 = 0x0204973B;
            Recomp.PushActiveCall(0x0204973A);
            // Only R0 is read after this call. R4 to R7 still hold the caller's values on this
            // first pass.
            Funcs.FUN_02045898(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding for a suspension, leave now unless TryResumeAt accepts
            // this call site. If it does, execution continues at the label below as if the call
            // had returned normally. Every call in this routine follows the same Push, call, Pop,
            // check sequence.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204973A)) return;
        resume_204973A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049720, 3, true);
            // Shifts the first answer up by one so the single unsigned test below accepts -1
            // through 2. -1 becomes 0 and 2 becomes 3. -2 wraps to 0xFFFFFFFF and counts as out of
            // range.
            ctx.R0 = ctx.R0 + 1u;
            // This subtraction only sets flags, and R0 keeps the shifted value as the table index.
            // N is not written because the branch below reads only C and Z.
            uint lhs_0 = ctx.R0;
            uint rhs_0 = 3u;
            uint res_0 = lhs_0 - rhs_0;
            ctx.Z = res_0 == 0u;
            ctx.C = lhs_0 >= rhs_0;
            ctx.V = (int)(((lhs_0 ^ rhs_0) & (lhs_0 ^ res_0)) & 0x80000000u) != 0;
            // Carry clear or zero is unsigned lower-or-same. R0 of 0..3 goes through the branch
            // table. Anything above goes to resume_2049C4E, which ends by returning 0.
            if (!ctx.C || ctx.Z) {
                // The in-range case is a taken conditional branch to 0x02049742 and is charged as
                // a jump, even though that label follows directly. The other case charges one more
                // halfword, the unconditional branch at 0x02049740, plus its jump. The same
                // pattern is used at the later compare-and-branch pairs.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049742, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049740, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049C4E, true);
                goto resume_2049C4E;
            }
        resume_2049742:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049740, 6, true);
            // Adding R0 to itself turns the shifted answer into a byte offset for halfword
            // entries. Only V is recorded, because the sign extension below overwrites N, Z and C.
            uint lhs_1 = ctx.R0;
            uint rhs_1 = ctx.R0;
            uint res_1 = lhs_1 + rhs_1;
            ctx.V = (int)(((lhs_1 ^ res_1) & (rhs_1 ^ res_1)) & 0x80000000u) != 0;
            ctx.R0 = res_1;
            // Thumb branch table: R0 is doubled to a halfword index into a table based at
            // 0x02049748 plus 6. Example: an answer of 1 gives R0 = 2, then 4, so the entry is
            // read at 0x02049752. An answer of -1 reads 0x0204974E.
            ctx.R0 += 0x02049748;
            // The highest in-range answer, 2, gives R0 = 6 and reads 0x02049754, the last of the
            // four entries.
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x6);
            ctx.R0 <<= 16;
            // Sign-extends the 16-bit entry so the table can also encode backward offsets. The
            // target is 0x02049750 plus this value.
            uint ext_0 = (uint)((int)ctx.R0 >> 16);
            ctx.N = ((int)ext_0) < 0;
            ctx.Z = ext_0 == 0u;
            // C copies bit 15 of the shifted value, the last bit an arithmetic shift right by 16
            // moves out. After the shift left by 16 that bit is always 0, so C ends clear.
            ctx.C = (ctx.R0 & 0x8000u) != 0u;
            ctx.R0 = ext_0;
            // 0x02049750 is 4 past 0x0204974C, the site that SwitchError reports. This matches a
            // Thumb PC reading 4 bytes ahead of its instruction.
            uint target_0 = 0x02049750u + ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target_0, true);
            // Bit 0 of a branch target only selects the instruction set, so it is dropped before
            // matching. Only the three listed targets are valid; any other table entry raises an
            // error.
            uint switchAddr_0 = target_0 & ~1u;
            // Four entries feed three accepted targets, so unless an entry raises the error, two
            // answers reach the same label.
            switch (switchAddr_0) {
                case 0x02049756: goto resume_2049756;
                case 0x02049C46: goto resume_2049C46;
                case 0x02049C4E: goto resume_2049C4E;
                // The error is thrown rather than returned, so no epilogue runs and neither the
                // frame nor the saved block is popped.
                default: throw Recomp.SwitchError("FUN_02049724", 0x0204974C, target_0);
            }
        resume_2049756:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049740, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049A70);
            // This FUN_0203C160 call gets only a pool constant in R0. FUN_0203C2F8 follows one
            // FUN_0203C160 call directly, at resume_20497C2. Apart from that one, every
            // FUN_0203C160 call here is followed by code that writes R0 before reading it.
            ctx.R0 = 2709975978u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x0204975D;
            Recomp.PushActiveCall(0x0204975C);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204975C)) return;
        resume_204975C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049740, 2, true) + CPUTiming.FetchCycles(0x02049760, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049A74);
            // R5, R6 and R7 take the pool words at 0x02049A74, 0x02049A78 and 0x02049A7C. They are
            // loaded once, before the loop head, so every retry reuses them without reloading.
            ctx.R5 = 1213749876u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049A78);
            ctx.R6 = 3511749582u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049A7C);
            ctx.R7 = 2790669144u;
            // R4 is 0 whenever resume_2049764 is reached, including the loop back from
            // resume_204979E. That lets it supply the zero for the three stack arguments. The same
            // 0 later reaches FUN_0203CE5C and FUN_0205C7B4 on the resume_204996E path.
            ctx.R4 = 0u;
        resume_2049764:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049760, 9, true);
            Recomp.NoteBlock(ctx, 0x02049764);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02049764); }
            // sp and sp+4 take R4's zero now, and sp+8 takes it after the register moves, the same
            // ordering as the first call.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x4, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049A80);
            // R3 is a pool constant here, where the first call passed 0.
            ctx.R3 = 942845691u;
            // R5, R6 and R7 keep the second prompt's three arguments across the loop because
            // callees preserve them. R7 goes through an add of 0 so the flags are set as a
            // flag-setting move would set them.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R6;
            uint lhs_2 = ctx.R7;
            uint rhs_2 = 0u;
            uint res_2 = lhs_2 + rhs_2;
            ctx.N = ((int)res_2) < 0;
            ctx.Z = res_2 == 0u;
            ctx.C = res_2 < lhs_2;
            ctx.V = (int)(((lhs_2 ^ res_2) & (rhs_2 ^ res_2)) & 0x80000000u) != 0;
            ctx.R2 = res_2;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x8, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02045898, true);
            ctx.R14 = 0x02049777;
            Recomp.PushActiveCall(0x02049776);
            // Same callee as the first stage, but with the R5–R7 arguments and the R3 constant.
            // Control comes back here on every jump from resume_204979E.
            Funcs.FUN_02045898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049776)) return;
        resume_2049776:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049760, 2, true);
            // This compare has no +1 shift before it, so R0 keeps the raw answer and the table
            // below indexes with it directly.
            uint lhs_3 = ctx.R0;
            uint rhs_3 = 3u;
            uint res_3 = lhs_3 - rhs_3;
            ctx.Z = res_3 == 0u;
            ctx.C = lhs_3 >= rhs_3;
            ctx.V = (int)(((lhs_3 ^ rhs_3) & (lhs_3 ^ res_3)) & 0x80000000u) != 0;
            // Unsigned test, so any answer above 3, negatives included, goes to resume_2049C2C,
            // which returns 1.
            if (!ctx.C || ctx.Z) {
                // An answer of 0 to 3 takes the conditional branch to 0x0204977C. The other case
                // charges the unconditional branch at 0x0204977A as one extra halfword, plus its
                // jump.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0204977C, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049760, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049C2C, true);
                goto resume_2049C2C;
            }
        resume_204977C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049760, 2, true) + CPUTiming.FetchCycles(0x02049780, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049A84);
            // R2 gets this base before the table and keeps it on the paths to resume_20497A0 and
            // resume_2049B72. No call or write to R2 lies between here and those uses.
            ctx.R2 = 34590188u;
            uint lhs_4 = ctx.R0;
            uint rhs_4 = ctx.R0;
            uint res_4 = lhs_4 + rhs_4;
            ctx.V = (int)(((lhs_4 ^ res_4) & (rhs_4 ^ res_4)) & 0x80000000u) != 0;
            ctx.R0 = res_4;
            // Same table scheme as the first prompt but without the +1. Answers 0..3 read the
            // entries at 0x0204978A, 0x0204978C, 0x0204978E and 0x02049790.
            ctx.R0 += 0x02049784;
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x6);
            ctx.R0 <<= 16;
            uint ext_1 = (uint)((int)ctx.R0 >> 16);
            ctx.N = ((int)ext_1) < 0;
            ctx.Z = ext_1 == 0u;
            ctx.C = (ctx.R0 & 0x8000u) != 0u;
            ctx.R0 = ext_1;
            // The base 0x0204978C is the branch site 0x02049788, which SwitchError reports, plus
            // 4.
            uint target_1 = 0x0204978Cu + ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target_1, true);
            uint switchAddr_1 = target_1 & ~1u;
            switch (switchAddr_1) {
                case 0x02049792: goto resume_2049792;
                case 0x020497A0: goto resume_20497A0;
                case 0x0204996E: goto resume_204996E;
                case 0x02049C2C: goto resume_2049C2C;
                default: throw Recomp.SwitchError("FUN_02049724", 0x02049788, target_1);
            }
        resume_2049792:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049780, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049A88);
            // Both FUN_0203C0D8 calls on this branch get only a pool constant in R0. After them
            // the second stage runs again with the same R5–R7, so this case never leaves the loop
            // by itself.
            ctx.R0 = 3598828348u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02049799;
            Recomp.PushActiveCall(0x02049798);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049798)) return;
        resume_2049798:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049780, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049A8C);
            ctx.R0 = 1701393013u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0204979F;
            Recomp.PushActiveCall(0x0204979E);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204979E)) return;
        resume_204979E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049780, 1, true);
            // Asks the second prompt again with the same arguments.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049764, true);
            goto resume_2049764;
        resume_20497A0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020497A0, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049A90);
            // R1 + R0 addresses byte 35256334, and the byte is read signed. A stored 0x80 to 0xFF
            // therefore reads as negative but still counts as nonzero below.
            ctx.R1 = 35256332u;
            ctx.R0 = 2u;
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
            // R5 keeps the base from R2, because the calls ahead on both branches may overwrite
            // R2.
            ctx.R5 = ctx.R2;
            // Compares the sign-extended byte with 0. Only Z is read, by the branch below.
            uint lhs_5 = ctx.R0;
            uint rhs_5 = 0u;
            uint res_5 = lhs_5 - rhs_5;
            ctx.N = ((int)res_5) < 0;
            ctx.Z = res_5 == 0u;
            ctx.C = lhs_5 >= rhs_5;
            ctx.V = (int)(((lhs_5 ^ rhs_5) & (lhs_5 ^ res_5)) & 0x80000000u) != 0;
            // Byte +2 nonzero: FUN_020496D0 decides the outcome.
            if (ctx.Z) {
                // On zero, R1 still holds 35256332 at resume_20497B4, which reads the byte before
                // this one through it without reloading.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020497B4, true);
                goto resume_20497B4;
            }
            // The two halfwords charged here are the BL at 0x020497AC.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020497A0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020496D0, true);
            ctx.R14 = 0x020497B1;
            Recomp.PushActiveCall(0x020497B0);
            // FUN_020496D0 is entered with R0 holding the nonzero byte, R1 = 35256332, and both R2
            // and R5 holding 34590188.
            Funcs.FUN_020496D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020497B0)) return;
        resume_20497B0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020497A0, 2, true);
            // Any nonzero result is turned into a return of 1 at resume_2049964, and 0 restarts
            // from the first prompt.
            ctx.R4 = ctx.R0;
            // Jumping to resume_2049964 rather than resume_2049962 skips its R4 = 1, so the zero
            // test sees the callee's own value.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049964, true);
            goto resume_2049964;
        resume_20497B4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020497A0, 4, true);
            // R4 = 1 is the byte offset read next, then the value stored at R5+2 and returned.
            ctx.R4 = 1u;
            // R1 + R4 is 35256333.
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R4);
            uint lhs_6 = ctx.R0;
            uint rhs_6 = 0u;
            uint res_6 = lhs_6 - rhs_6;
            ctx.N = ((int)res_6) < 0;
            ctx.Z = res_6 == 0u;
            ctx.C = lhs_6 >= rhs_6;
            ctx.V = (int)(((lhs_6 ^ rhs_6) & (lhs_6 ^ res_6)) & 0x80000000u) != 0;
            // A zero byte goes straight to the selection at resume_20497DA. The 1 in R4 is
            // overwritten there by the FUN_0205CA40 result before anything reads it.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020497DA, true);
                goto resume_20497DA;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020497A0, 2, true) + CPUTiming.FetchCycles(0x020497C0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049A94);
            // FUN_0203C160 gets a pool constant. FUN_0203C2F8 is then entered with the registers
            // FUN_0203C160 leaves, and only FUN_0203C2F8's R0 is tested.
            ctx.R0 = 3483038333u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x020497C3;
            Recomp.PushActiveCall(0x020497C2);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020497C2)) return;
        resume_20497C2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020497C0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8, true);
            ctx.R14 = 0x020497C7;
            Recomp.PushActiveCall(0x020497C6);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020497C6)) return;
        resume_20497C6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020497C0, 2, true);
            uint lhs_7 = ctx.R0;
            uint rhs_7 = 2u;
            uint res_7 = lhs_7 - rhs_7;
            ctx.N = ((int)res_7) < 0;
            ctx.Z = res_7 == 0u;
            ctx.C = lhs_7 >= rhs_7;
            ctx.V = (int)(((lhs_7 ^ rhs_7) & (lhs_7 ^ res_7)) & 0x80000000u) != 0;
            // Only a result of exactly 2 stores 1 at R5+2 and returns 1. Any other result shows
            // one more prompt and goes on to the selection at resume_20497DA.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020497D4, true);
                goto resume_20497D4;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020497C0, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049A98);
            // R0 is loaded before the store so the FUN_0203C0D8 argument is ready. The store
            // itself writes R4 = 1, set at resume_20497B4, to R5 + 2 = 34590190.
            ctx.R0 = 1222989471u;
            // Writes to the same field at +2 of the 34590188 block that resume_2049920,
            // resume_2049956, resume_2049C2C and resume_2049C4E set to 1.
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 0x2, (ushort)ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x020497D3;
            Recomp.PushActiveCall(0x020497D2);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020497D2)) return;
        resume_20497D2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020497C0, 1, true);
            // R4 is still 1 here, because the three calls since resume_20497B4 preserve it.
            // resume_2049964 therefore returns 1.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049964, true);
            goto resume_2049964;
        resume_20497D4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020497C0, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049A9C);
            // One FUN_0203C0D8 call with a pool constant, then control falls through into the
            // selection loop head.
            ctx.R0 = 1452516295u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x020497DB;
            Recomp.PushActiveCall(0x020497DA);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020497DA)) return;
        resume_20497DA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020497C0, 3, true);
            Recomp.NoteBlock(ctx, 0x020497DA);
            // This is the loop head for retries: resume_2049956 jumps back here when FUN_02045898
            // there returns 0.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020497DA); }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AA0);
            // Each pass of this loop starts with a FUN_0203C160 call on a fixed pool constant,
            // before the table selection.
            ctx.R0 = 563385169u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x020497E1;
            Recomp.PushActiveCall(0x020497E0);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020497E0)) return;
        resume_20497E0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020497E0, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AA4);
            // 34592284 is both FUN_0205CA40's argument and the table indexed with its result. The
            // address is not kept across the call; it is reloaded from the same pool word,
            // 0x02049AA4, afterwards.
            ctx.R0 = 34592284u;
            ctx.R1 = 1u;
            uint imm_1 = 0u;
            ctx.N = ((int)imm_1) < 0;
            ctx.Z = imm_1 == 0u;
            ctx.R2 = imm_1;
            // First selection: FUN_0205CA40 gets the table at 34592284 with 1 and 0. A result n of
            // 0 or more indexes that same table (the word at 34592284 + 4n). A negative result
            // skips the lookup.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CA40, true);
            ctx.R14 = 0x020497EB;
            Recomp.PushActiveCall(0x020497EA);
            Funcs.FUN_0205CA40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020497EA)) return;
        resume_20497EA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020497E0, 2, true);
            uint lhs_8 = ctx.R0;
            uint rhs_8 = 0u;
            uint res_8 = lhs_8 + rhs_8;
            ctx.N = ((int)res_8) < 0;
            ctx.C = res_8 < lhs_8;
            ctx.V = (int)(((lhs_8 ^ res_8) & (rhs_8 ^ res_8)) & 0x80000000u) != 0;
            // The add of 0 copies n into R4 and sets N from its sign. Z is not written because
            // only N is tested next.
            ctx.R4 = res_8;
            // Negative result: FUN_020CCAA0 is called with 40 instead of 39 and the table is not
            // read.
            if (ctx.N) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0204980C, true);
                goto resume_204980C;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020497E0, 8, true);
            // The zero for FUN_020CCAA0's stack argument is built in R0 and stored, and only then
            // is R0 reloaded with 39.
            ctx.R0 = 0u;
            // FUN_020CCAA0 takes one argument on the stack. It is set to 0 before each of the four
            // calls, with R1 = R2 = 0 and R3 = 16.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 39u;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint imm_2 = 16u;
            ctx.N = ((int)imm_2) < 0;
            ctx.Z = imm_2 == 0u;
            ctx.R3 = imm_2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
            ctx.R14 = 0x020497FF;
            Recomp.PushActiveCall(0x020497FE);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020497FE)) return;
        resume_20497FE:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020497E0, 1, true) + CPUTiming.FetchCycles(0x02049800, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AA4);
            ctx.R1 = 34592284u;
            // Word index n * 4. The carry copies bit 30 of n, the last bit shifted out, as a
            // flag-setting shift would. Example: n = 3 reads the word at 34592284 + 12.
            uint shl_0 = ctx.R4 << 2;
            ctx.C = (ctx.R4 & 0x40000000u) != 0u;
            ctx.R2 = shl_0;
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R2);
            uint imm_3 = 0u;
            ctx.N = ((int)imm_3) < 0;
            ctx.Z = imm_3 == 0u;
            // R0 = 0 is set last, after R1 has its word, so the flag-setting move is the final
            // step before the call.
            ctx.R0 = imm_3;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28, true);
            ctx.R14 = 0x0204980B;
            Recomp.PushActiveCall(0x0204980A);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204980A)) return;
        resume_204980A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049800, 1, true);
            // Branches over the negative case. Both cases meet at resume_204981C with R4
            // unchanged, since the callees preserve it.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0204981C, true);
            goto resume_204981C;
        resume_204980C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049800, 8, true);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 40u;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint imm_4 = 16u;
            ctx.N = ((int)imm_4) < 0;
            ctx.Z = imm_4 == 0u;
            ctx.R3 = imm_4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
            ctx.R14 = 0x0204981D;
            Recomp.PushActiveCall(0x0204981C);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204981C)) return;
        resume_204981C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049800, 2, true) + CPUTiming.FetchCycles(0x02049820, 2, true);
            // R0 = ~0 gives 0xFFFFFFFF, the -1 that R4 is compared with.
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            uint lhs_9 = ctx.R4;
            uint rhs_9 = ctx.R0;
            uint res_9 = lhs_9 - rhs_9;
            ctx.N = ((int)res_9) < 0;
            ctx.Z = res_9 == 0u;
            ctx.C = lhs_9 >= rhs_9;
            ctx.V = (int)(((lhs_9 ^ rhs_9) & (lhs_9 ^ res_9)) & 0x80000000u) != 0;
            // Only exactly -1 sends this selection to resume_2049936. Every other value goes on
            // with R4 as the choice.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049826, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049820, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049936, true);
                goto resume_2049936;
            }
        resume_2049826:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049820, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AA8);
            // Pool constant for FUN_0203C160. R4 still holds n across this call.
            ctx.R0 = 2972421824u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x0204982D;
            Recomp.PushActiveCall(0x0204982C);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204982C)) return;
        resume_204982C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049820, 10, true) + CPUTiming.FetchCycles(0x02049840, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AAC);
            ctx.R0 = 35269004u;
            // R1 = n * 2 is a halfword offset. C takes bit 31 of n, the bit a shift left by 1
            // moves out.
            uint shl_1 = ctx.R4 << 1;
            ctx.C = (ctx.R4 & 0x80000000u) != 0u;
            ctx.R1 = shl_1;
            // Saves the halfword at +0x18 of the 35269004 block in R5, which survives the call, so
            // it can be put back after FUN_02043BA4.
            ctx.R5 = Loads.Halfword(ctx.R0 + 0x18);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AB0);
            ctx.R0 = 34590584u;
            // R2 = 1 is not touched by the lookup or the store, so FUN_02043BA4 is entered with R0
            // = 4, R1 = 6 and R2 = 1.
            ctx.R2 = 1u;
            // Halfword n of the 34590584 table, where n is the first selection. Example: n = 2
            // reads 34590584 + 4.
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AAC);
            // The address is reloaded from the pool word at 0x02049AAC because R0 was reused for
            // the 34590584 table.
            ctx.R0 = 35269004u;
            // +0x18 holds the looked-up halfword only for the duration of FUN_02043BA4. The next
            // block restores it before any branch, so both the -1 path and the success path
            // continue with the saved value.
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x18, (ushort)ctx.R1);
            ctx.R0 = 4u;
            uint imm_5 = 6u;
            ctx.N = ((int)imm_5) < 0;
            ctx.Z = imm_5 == 0u;
            ctx.R1 = imm_5;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02043BA4, true);
            ctx.R14 = 0x02049845;
            Recomp.PushActiveCall(0x02049844);
            Funcs.FUN_02043BA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049844)) return;
        resume_2049844:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049840, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AAC);
            ctx.R1 = 35269004u;
            // Restore happens before the result test on purpose; moving it after the branch would
            // leave the override in place on the -1 path.
            NTRModern.ARM9.Memory.Write16(ctx.R1 + 0x18, (ushort)ctx.R5);
            ctx.R1 = 0u;
            // -1 is built the same way, now to compare with FUN_02043BA4's result in R0.
            ctx.R1 = ~ctx.R1;
            uint lhs_10 = ctx.R0;
            uint rhs_10 = ctx.R1;
            uint res_10 = lhs_10 - rhs_10;
            ctx.N = ((int)res_10) < 0;
            ctx.Z = res_10 == 0u;
            ctx.C = lhs_10 >= rhs_10;
            ctx.V = (int)(((lhs_10 ^ rhs_10) & (lhs_10 ^ res_10)) & 0x80000000u) != 0;
            // A result of -1 from FUN_02043BA4 also leads to resume_2049936.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049936, true);
                goto resume_2049936;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049840, 8, true) + CPUTiming.FetchCycles(0x02049860, 2, true);
            ctx.R1 = 6u;
            // Records in the 34622096 table are 6 bytes long. A result of 3 puts R7 at 34622096 +
            // 18. R7 keeps this record address until its byte 0 is copied at resume_20498D6.
            uint prod_0 = ctx.R0 * ctx.R1;
            ctx.R1 = prod_0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AB4);
            ctx.R0 = 34622096u;
            // The output buffer is at sp+0x10, 64 bytes up to the block at sp+0x50. The same
            // address goes to FUN_02025A28 next, with R0 = 1.
            ctx.R2 = ctx.R13 + 0x10;
            uint lhs_11 = ctx.R0;
            uint rhs_11 = ctx.R1;
            uint res_11 = lhs_11 + rhs_11;
            ctx.C = res_11 < lhs_11;
            ctx.V = (int)(((lhs_11 ^ res_11) & (rhs_11 ^ res_11)) & 0x80000000u) != 0;
            ctx.R7 = res_11;
            // R1 is the record's halfword at +2. Example: a result of 3 places R7 at 34622114, so
            // this reads 34622116.
            ctx.R1 = Loads.Halfword(ctx.R7 + 0x2);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AB8);
            // FUN_02044A64 is entered with R0 = 34593590, R1 = the record halfword, R2 = sp+0x10
            // and R3 = 32.
            ctx.R0 = 34593590u;
            uint imm_6 = 32u;
            ctx.N = ((int)imm_6) < 0;
            ctx.Z = imm_6 == 0u;
            ctx.R3 = imm_6;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02044A64, true);
            ctx.R14 = 0x02049865;
            Recomp.PushActiveCall(0x02049864);
            Funcs.FUN_02044A64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049864)) return;
        resume_2049864:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049860, 4, true);
            uint imm_7 = 1u;
            ctx.N = ((int)imm_7) < 0;
            ctx.Z = imm_7 == 0u;
            ctx.R0 = imm_7;
            // This call passes R0 = 1, between the 0 and 2 used by the other two FUN_02025A28
            // calls in this stage.
            ctx.R1 = ctx.R13 + 0x10;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28, true);
            ctx.R14 = 0x0204986D;
            Recomp.PushActiveCall(0x0204986C);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204986C)) return;
        resume_204986C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049860, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049ABC);
            // Pool constant for FUN_0203C160. R4 and R7 survive this call and are read below.
            ctx.R0 = 3324821078u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x02049873;
            Recomp.PushActiveCall(0x02049872);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049872)) return;
        resume_2049872:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049860, 7, true) + CPUTiming.FetchCycles(0x02049880, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AC0);
            ctx.R0 = 34591856u;
            uint shl_2 = ctx.R4 << 2;
            ctx.C = (ctx.R4 & 0x40000000u) != 0u;
            // R6 = n * 4 outlives this lookup. The commit step reuses it as the offset of entry n
            // in the 34591792 table, so it is computed only once, here.
            ctx.R6 = shl_2;
            // Pointer from the 34591856 table at offset n * 4. Example: n = 1 reads 34591860.
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R6);
            // R1 = 1 and R2 = 0 match the first FUN_0205CA40 call. Only R0, the list pointer,
            // differs.
            ctx.R1 = 1u;
            uint imm_8 = 0u;
            ctx.N = ((int)imm_8) < 0;
            ctx.Z = imm_8 == 0u;
            ctx.R2 = imm_8;
            // Spilled to sp+0xC because R0 is not kept across calls. R4 (n), R6 (n*4) and R7 (the
            // record) are still needed, and R5 takes the next result.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0xC, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CA40, true);
            ctx.R14 = 0x02049883;
            Recomp.PushActiveCall(0x02049882);
            // Second selection over the list just loaded, with the same 1 and 0 arguments. Its
            // result m goes to R5.
            Funcs.FUN_0205CA40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049882)) return;
        resume_2049882:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049880, 2, true);
            uint lhs_12 = ctx.R0;
            uint rhs_12 = 0u;
            uint res_12 = lhs_12 + rhs_12;
            ctx.N = ((int)res_12) < 0;
            ctx.C = res_12 < lhs_12;
            ctx.V = (int)(((lhs_12 ^ res_12) & (rhs_12 ^ res_12)) & 0x80000000u) != 0;
            // R5 takes m, with N set from its sign for the branch below. The halfword saved in R5
            // earlier has already been written back, so R5 is free.
            ctx.R5 = res_12;
            // A negative m skips reading the list and calls FUN_020CCAA0 with 40, mirroring the
            // first selection.
            if (ctx.N) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020498A4, true);
                goto resume_20498A4;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049880, 8, true);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            // 39 again, for the case where m is 0 or more.
            ctx.R0 = 39u;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint imm_9 = 16u;
            ctx.N = ((int)imm_9) < 0;
            ctx.Z = imm_9 == 0u;
            ctx.R3 = imm_9;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
            ctx.R14 = 0x02049897;
            Recomp.PushActiveCall(0x02049896);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049896)) return;
        resume_2049896:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049880, 5, true) + CPUTiming.FetchCycles(0x020498A0, 1, true);
            // Reloads the spilled list and reads its word m. For example, m = 2 reads 8 bytes in.
            ctx.R1 = Loads.Word(ctx.R13 + 0xC);
            uint shl_3 = ctx.R5 << 2;
            ctx.C = (ctx.R5 & 0x40000000u) != 0u;
            ctx.R2 = shl_3;
            // R1 = word m of the list becomes FUN_02025A28's second argument, with R0 = 2.
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R2);
            uint imm_10 = 2u;
            ctx.N = ((int)imm_10) < 0;
            ctx.Z = imm_10 == 0u;
            ctx.R0 = imm_10;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28, true);
            ctx.R14 = 0x020498A3;
            Recomp.PushActiveCall(0x020498A2);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020498A2)) return;
        resume_20498A2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020498A0, 1, true);
            // Branches over the negative case. Both paths meet at resume_20498B4 with R5 = m.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020498B4, true);
            goto resume_20498B4;
        resume_20498A4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020498A0, 8, true);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 40u;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint imm_11 = 16u;
            ctx.N = ((int)imm_11) < 0;
            ctx.Z = imm_11 == 0u;
            ctx.R3 = imm_11;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
            ctx.R14 = 0x020498B5;
            Recomp.PushActiveCall(0x020498B4);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020498B4)) return;
        resume_20498B4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020498A0, 4, true);
            // -1 for the compare with m, built as before.
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            uint lhs_13 = ctx.R5;
            uint rhs_13 = ctx.R0;
            uint res_13 = lhs_13 - rhs_13;
            ctx.N = ((int)res_13) < 0;
            ctx.Z = res_13 == 0u;
            ctx.C = lhs_13 >= rhs_13;
            ctx.V = (int)(((lhs_13 ^ rhs_13) & (lhs_13 ^ res_13)) & 0x80000000u) != 0;
            // As with the first selection, only -1 cancels to resume_2049936.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049936, true);
                goto resume_2049936;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020498A0, 2, true) + CPUTiming.FetchCycles(0x020498C0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AC4);
            // Pool constant for FUN_0203C160 before the next FUN_02045898 call.
            ctx.R0 = 2497533233u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x020498C3;
            Recomp.PushActiveCall(0x020498C2);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020498C2)) return;
        resume_20498C2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020498C0, 10, true);
            // All three argument words are written again before this call. Under the ARM calling
            // convention a callee owns its stack arguments, so the zeros from earlier calls are
            // not relied on.
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x8, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AC8);
            // R0 and R1 are pool constants and R2 = R3 = 0. The two earlier FUN_02045898 calls
            // passed a third constant in R2.
            ctx.R0 = 1234841667u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049ACC);
            ctx.R1 = 3499319801u;
            ctx.R2 = 0u;
            uint imm_12 = 0u;
            ctx.N = ((int)imm_12) < 0;
            ctx.Z = imm_12 == 0u;
            ctx.R3 = imm_12;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02045898, true);
            ctx.R14 = 0x020498D7;
            Recomp.PushActiveCall(0x020498D6);
            Funcs.FUN_02045898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020498D6)) return;
        resume_20498D6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020498C0, 2, true);
            uint lhs_14 = ctx.R0;
            uint rhs_14 = 0u;
            uint res_14 = lhs_14 - rhs_14;
            ctx.N = ((int)res_14) < 0;
            ctx.Z = res_14 == 0u;
            ctx.C = lhs_14 >= rhs_14;
            ctx.V = (int)(((lhs_14 ^ rhs_14) & (lhs_14 ^ res_14)) & 0x80000000u) != 0;
            // A nonzero answer cancels to resume_2049936. Only 0 commits the two selections below.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049936, true);
                goto resume_2049936;
            }
            // Fetch charge split at 0x020498E0: three halfwords before the boundary and eleven
            // after, through the BL to FUN_0203D064.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020498C0, 3, true) + CPUTiming.FetchCycles(0x020498E0, 11, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AD0);
            // Commit into the 35256270 block: m at +0, the record's byte 0 at +1 and n at +2. The
            // byte at +2 is the one read back with R6 = 2 at resume_2049990, resume_20499D6 and
            // resume_2049B50.
            ctx.R0 = 35256270u;
            // Only the low byte of n is stored, at 35256272.
            NTRModern.ARM9.Memory.Write8(ctx.R0 + 0x2, (byte)ctx.R4);
            ctx.R0 = 0u;
            // R0 = 0 is the offset. Byte 0 of the 6-byte record at R7 is read signed and stored
            // unchanged at 35256271.
            ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R7 + ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AD0);
            ctx.R0 = 35256270u;
            NTRModern.ARM9.Memory.Write8(ctx.R0 + 0x1, (byte)ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AD4);
            ctx.R1 = 34591792u;
            // m's low byte goes to 35256270 itself, through the address still in R0 from the
            // previous store.
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AD4);
            // R0 and R1 both take 34591792. R1 is consumed by the halfword load and R0 by the
            // address sum.
            ctx.R0 = 34591792u;
            // Entry n of the 34591792 table is 4 bytes, two signed halfwords. The +0 halfword goes
            // to FUN_0203D064 with 3, and the +2 halfword goes to FUN_02025A68 with 4. Example: n
            // = 1 uses 34591796 and 34591798. R4 keeps the entry address across the first call.
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R6);
            uint lhs_15 = ctx.R0;
            uint rhs_15 = ctx.R6;
            uint res_15 = lhs_15 + rhs_15;
            ctx.C = res_15 < lhs_15;
            ctx.V = (int)(((lhs_15 ^ res_15) & (rhs_15 ^ res_15)) & 0x80000000u) != 0;
            // R4 = 34591792 + n * 4 replaces n, which the commit has already stored. Example: n =
            // 2 gives 34591800.
            ctx.R4 = res_15;
            uint imm_13 = 3u;
            ctx.N = ((int)imm_13) < 0;
            ctx.Z = imm_13 == 0u;
            // FUN_0203D064 gets R0 = 3 and R1 = the signed halfword at +0 of entry n.
            ctx.R0 = imm_13;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D064, true);
            ctx.R14 = 0x020498F7;
            Recomp.PushActiveCall(0x020498F6);
            Funcs.FUN_0203D064(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020498F6)) return;
        resume_20498F6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020498E0, 5, true);
            ctx.R1 = 2u;
            // R1 = 2 is the offset, so this loads the signed halfword at R4 + 2. FUN_02025A68 gets
            // it with R0 = 4.
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            uint imm_14 = 4u;
            ctx.N = ((int)imm_14) < 0;
            ctx.Z = imm_14 == 0u;
            ctx.R0 = imm_14;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A68, true);
            ctx.R14 = 0x02049901;
            Recomp.PushActiveCall(0x02049900);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049900)) return;
        resume_2049900:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049900, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AD8);
            // Pool constant for FUN_0203C160 ahead of the last FUN_02045898 call of the selection
            // path.
            ctx.R0 = 3822740903u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x02049907;
            Recomp.PushActiveCall(0x02049906);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049906)) return;
        resume_2049906:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049900, 10, true);
            // Fresh zero argument words and R2 = R3 = 0, with a new pair of pool constants in R0
            // and R1.
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x8, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049ADC);
            ctx.R0 = 1289037510u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AE0);
            ctx.R1 = 3587995516u;
            ctx.R2 = 0u;
            uint imm_15 = 0u;
            ctx.N = ((int)imm_15) < 0;
            ctx.Z = imm_15 == 0u;
            ctx.R3 = imm_15;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02045898, true);
            ctx.R14 = 0x0204991B;
            Recomp.PushActiveCall(0x0204991A);
            Funcs.FUN_02045898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204991A)) return;
        resume_204991A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049900, 2, true);
            uint lhs_16 = ctx.R0;
            uint rhs_16 = 0u;
            uint res_16 = lhs_16 - rhs_16;
            ctx.N = ((int)res_16) < 0;
            ctx.Z = res_16 == 0u;
            ctx.C = lhs_16 >= rhs_16;
            ctx.V = (int)(((lhs_16 ^ rhs_16) & (lhs_16 ^ res_16)) & 0x80000000u) != 0;
            // Again only 0 continues; any other answer goes to resume_2049936.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049936, true);
                goto resume_2049936;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049900, 1, true) + CPUTiming.FetchCycles(0x02049920, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049A84);
            // The base is reloaded because R5 no longer holds it: it was reused for the saved
            // halfword and then for m.
            ctx.R0 = 34590188u;
            uint imm_16 = 1u;
            ctx.N = ((int)imm_16) < 0;
            ctx.Z = imm_16 == 0u;
            ctx.R4 = imm_16;
            // Stores 1 at 34590190. R4 = 1 is also the byte written to 35256333 after the next
            // call.
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x2, (ushort)ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AE4);
            // Pool constant for the FUN_0203C0D8 call that follows the store.
            ctx.R0 = 2060661789u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0204992B;
            Recomp.PushActiveCall(0x0204992A);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204992A)) return;
        resume_204992A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049920, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049A90);
            ctx.R1 = 35256332u;
            // R0 = 0 is the value cleared into bytes +3 and +4.
            ctx.R0 = 0u;
            // Byte +1 of the 35256332 block becomes 1, and +3 and +4 are cleared. These are the
            // bytes that resume_2049980, resume_2049990 and resume_2049B50 test on a later run.
            NTRModern.ARM9.Memory.Write8(ctx.R1 + 0x1, (byte)ctx.R4);
            NTRModern.ARM9.Memory.Write8(ctx.R1 + 0x3, (byte)ctx.R0);
            NTRModern.ARM9.Memory.Write8(ctx.R1 + 0x4, (byte)ctx.R0);
            // resume_2049962 sets R4 to 1 again, which it already holds, and the routine returns
            // 1.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049962, true);
            goto resume_2049962;
        resume_2049936:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049920, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AE8);
            // Every cancel of the selection path lands here: n or m equal to -1, FUN_02043BA4
            // returning -1, or a nonzero answer from either FUN_02045898 call on that path. A
            // cancel from the last of those calls comes after the bytes at 35256270 have been
            // written, and this path writes nothing back to them.
            ctx.R0 = 231998603u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x0204993D;
            Recomp.PushActiveCall(0x0204993C);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204993C)) return;
        resume_204993C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049920, 2, true) + CPUTiming.FetchCycles(0x02049940, 8, true);
            // Zero argument words and R2 = R3 = 0 again, with another pair of pool constants.
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x8, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AEC);
            ctx.R0 = 1293372657u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AF0);
            ctx.R1 = 3558743371u;
            ctx.R2 = 0u;
            uint imm_17 = 0u;
            ctx.N = ((int)imm_17) < 0;
            ctx.Z = imm_17 == 0u;
            ctx.R3 = imm_17;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02045898, true);
            ctx.R14 = 0x02049951;
            Recomp.PushActiveCall(0x02049950);
            Funcs.FUN_02045898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049950)) return;
        resume_2049950:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049940, 2, true);
            uint lhs_17 = ctx.R0;
            uint rhs_17 = 0u;
            uint res_17 = lhs_17 - rhs_17;
            ctx.N = ((int)res_17) < 0;
            ctx.Z = res_17 == 0u;
            ctx.C = lhs_17 >= rhs_17;
            ctx.V = (int)(((lhs_17 ^ rhs_17) & (lhs_17 ^ res_17)) & 0x80000000u) != 0;
            // Zero retries the whole selection from resume_20497DA. A nonzero answer falls through
            // to resume_2049956, which stores 1 at 34590190 and returns 1 without any commit.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049956, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049940, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020497DA, true);
                goto resume_20497DA;
            }
        resume_2049956:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049940, 5, true) + CPUTiming.FetchCycles(0x02049960, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049A84);
            ctx.R0 = 34590188u;
            uint imm_18 = 1u;
            ctx.N = ((int)imm_18) < 0;
            ctx.Z = imm_18 == 0u;
            ctx.R1 = imm_18;
            // Writes 1 to 34590190 from R1, which leaves R0 free for the pool constant that
            // follows.
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x2, (ushort)ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AF4);
            ctx.R0 = 2477822248u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02049963;
            Recomp.PushActiveCall(0x02049962);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049962)) return;
        resume_2049962:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049960, 1, true);
            // R4 = 1 so that resume_2049964 ends in a return of 1.
            ctx.R4 = 1u;
        resume_2049964:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049960, 2, true);
            // A test of R4 alone; only Z is set.
            uint test_0 = ctx.R4;
            // A nonzero R4 is normalized to 1 and returned. Zero clears R4 and restarts from the
            // first prompt.
            ctx.Z = test_0 == 0u;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0204996A, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049960, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049C3A, true);
                goto resume_2049C3A;
            }
        resume_204996A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049960, 2, true);
            // Any nonzero R4, such as a FUN_020496D0 result of 5, becomes 1 here.
            ctx.R4 = 1u;
            // Jumps past resume_2049C3A, whose R4 = 0 would undo the normalization.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049C3C, true);
            goto resume_2049C3C;
        resume_204996E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049960, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049A90);
            // Third case of the second prompt: reads bytes +2, +1, +3 and +4 of the 35256332 block
            // in turn. R5 is the base. R6 = 2 later serves as the byte offset into the 35256270
            // block and as the value written to +3 and +4.
            ctx.R5 = 35256332u;
            ctx.R6 = 2u;
            // The bytes at 35256332 choose the continuation. If +2 is nonzero, FUN_020496D0
            // decides. Otherwise, +1 zero makes one FUN_0203C0D8 call and restarts. +3 zero runs
            // the conversion chain and returns 1. +3 equal to 1 runs the first long sequence, sets
            // +3 to 2 and returns 3. Otherwise, +4 zero calls FUN_02025A68 and returns 1, and +4
            // nonzero runs the second long sequence, ending with a return of 99.
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R6);
            uint lhs_18 = ctx.R0;
            uint rhs_18 = 0u;
            uint res_18 = lhs_18 - rhs_18;
            ctx.N = ((int)res_18) < 0;
            ctx.Z = res_18 == 0u;
            ctx.C = lhs_18 >= rhs_18;
            ctx.V = (int)(((lhs_18 ^ rhs_18) & (lhs_18 ^ res_18)) & 0x80000000u) != 0;
            // Zero goes on to byte +1. Nonzero hands the outcome to FUN_020496D0, as the first
            // table case did at resume_20497A0.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049980, true);
                goto resume_2049980;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049960, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020496D0, true);
            ctx.R14 = 0x0204997D;
            Recomp.PushActiveCall(0x0204997C);
            Funcs.FUN_020496D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204997C)) return;
        resume_204997C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049960, 2, true);
            // Unlike resume_20497B0, the result is not forced to 1. resume_2049C26 returns a
            // nonzero R4 as is, and 0 restarts.
            ctx.R4 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049C26, true);
            goto resume_2049C26;
        resume_2049980:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049980, 4, true);
            // R7 = 1 is the offset read next. It is later the value copied to R4 at resume_20499C8
            // and written to +5 and +2.
            ctx.R7 = 1u;
            // R5 + R7 is 35256333.
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R7);
            uint lhs_19 = ctx.R0;
            uint rhs_19 = 0u;
            uint res_19 = lhs_19 - rhs_19;
            ctx.N = ((int)res_19) < 0;
            ctx.Z = res_19 == 0u;
            ctx.C = lhs_19 >= rhs_19;
            ctx.V = (int)(((lhs_19 ^ rhs_19) & (lhs_19 ^ res_19)) & 0x80000000u) != 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049990, true);
                goto resume_2049990;
            }
            // Byte +1 is clear: one prompt, then resume_2049C26 with R4 still 0, which restarts
            // from the first prompt.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049980, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AF8);
            // Pool constant for the single FUN_0203C0D8 call on this branch.
            ctx.R0 = 3837239742u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0204998F;
            Recomp.PushActiveCall(0x0204998E);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204998E)) return;
        resume_204998E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049980, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049C26, true);
            goto resume_2049C26;
        resume_2049990:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049980, 4, true);
            ctx.R0 = 3u;
            // R5 + R0 is 35256335. R0 keeps the loaded value for the compare with 1 at
            // resume_20499CC.
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R0);
            uint test_1 = ctx.R0;
            ctx.Z = test_1 == 0u;
            // Byte +3 nonzero goes to resume_20499CC; zero takes the conversion below.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020499CC, true);
                goto resume_20499CC;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049980, 4, true) + CPUTiming.FetchCycles(0x020499A0, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AD0);
            ctx.R0 = 35256270u;
            // Reads n back, sign-extended, from 35256272, where the commit step stored it. n = 2
            // gives R1 = 8 next.
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R6);
            // n comes from byte +2, times 4, and picks the entry. Its +0 halfword minus the
            // halfword at 35256280 is passed on in R0. Example: an entry of 50 and a stored 20
            // give 30.
            ctx.R1 = ctx.R0 << 2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AD4);
            ctx.R0 = 34591792u;
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AFC);
            ctx.R0 = 35256280u;
            // The halfword at 35256280 is read unsigned, while the table entry is signed, and the
            // subtraction works on 32-bit values. Example: an entry of -10 and a stored 5 give
            // -15.
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint lhs_20 = ctx.R1;
            uint rhs_20 = ctx.R0;
            uint res_20 = lhs_20 - rhs_20;
            ctx.N = ((int)res_20) < 0;
            ctx.Z = res_20 == 0u;
            ctx.C = lhs_20 >= rhs_20;
            ctx.V = (int)(((lhs_20 ^ rhs_20) & (lhs_20 ^ res_20)) & 0x80000000u) != 0;
            // R0 carries the difference into FUN_020182C8. The flags set here are not read.
            ctx.R0 = res_20;
            // These three callees are charged with the flag false, while the other calls pass
            // true. At the return the same flag is computed from bit 0 of the target, so false
            // marks entry in ARM rather than Thumb state.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
            ctx.R14 = 0x020499AD;
            Recomp.PushActiveCall(0x020499AC);
            // FUN_020182C8, FUN_020193F8 and FUN_02018244 run as a chain. Each is entered with the
            // registers the previous one leaves, plus the R1 pool constant loaded before
            // FUN_020193F8.
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020499AC)) return;
        resume_20499AC:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020499A0, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049B00);
            // R1 is a pool constant. R0 is whatever FUN_020182C8 returned.
            ctx.R1 = 1120403456u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020193F8, false);
            ctx.R14 = 0x020499B3;
            Recomp.PushActiveCall(0x020499B2);
            Funcs.FUN_020193F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020499B2)) return;
        resume_20499B2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020499A0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02018244, false);
            ctx.R14 = 0x020499B7;
            Recomp.PushActiveCall(0x020499B6);
            Funcs.FUN_02018244(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020499B6)) return;
        resume_20499B6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020499A0, 5, true) + CPUTiming.FetchCycles(0x020499C0, 1, true);
            // FUN_02018244 leaves a 64-bit value in R0:R1. It moves to R2:R3, the even register
            // pair a 64-bit argument takes after R0 and R1 under the ARM calling convention.
            ctx.R3 = ctx.R1;
            // R1 is copied to R3 first, so it can then be overwritten with 34598106. This add of 0
            // moves the low word.
            uint lhs_21 = ctx.R0;
            uint rhs_21 = 0u;
            uint res_21 = lhs_21 + rhs_21;
            ctx.C = res_21 < lhs_21;
            ctx.V = (int)(((lhs_21 ^ res_21) & (rhs_21 ^ res_21)) & 0x80000000u) != 0;
            ctx.R2 = res_21;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049B04);
            ctx.R1 = 34598106u;
            uint imm_19 = 3u;
            ctx.N = ((int)imm_19) < 0;
            ctx.Z = imm_19 == 0u;
            // FUN_02025A78 is entered with R0 = 3, R1 = 34598106 and the 64-bit value in R2:R3.
            ctx.R0 = imm_19;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A78, true);
            ctx.R14 = 0x020499C3;
            Recomp.PushActiveCall(0x020499C2);
            Funcs.FUN_02025A78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020499C2)) return;
        resume_20499C2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020499C0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049B08);
            // R0 is set before the label so that the block at resume_20499C4 serves both this path
            // and resume_2049B6E, each with its own argument.
            ctx.R0 = 2109665284u;
        resume_20499C4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020499C0, 2, true);
            // Both entries into this block are noted and polled here: the fall-through from
            // resume_20499C2 and the jump from resume_2049B6E.
            Recomp.NoteBlock(ctx, 0x020499C4);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020499C4); }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x020499C9;
            Recomp.PushActiveCall(0x020499C8);
            // FUN_0203C0D8 gets whichever pool constant the entering path loaded into R0.
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020499C8)) return;
        resume_20499C8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020499C0, 2, true);
            // R7 is 1 on both paths into here, so this returns 1.
            ctx.R4 = ctx.R7;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049C26, true);
            goto resume_2049C26;
        resume_20499CC:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020499C0, 2, true);
            // R0 still holds byte +3, which is nonzero on this path. The compare picks out exactly
            // 1.
            uint lhs_22 = ctx.R0;
            uint rhs_22 = 1u;
            uint res_22 = lhs_22 - rhs_22;
            ctx.N = ((int)res_22) < 0;
            ctx.Z = res_22 == 0u;
            ctx.C = lhs_22 >= rhs_22;
            ctx.V = (int)(((lhs_22 ^ rhs_22) & (lhs_22 ^ res_22)) & 0x80000000u) != 0;
            // Byte +3 equal to 1 runs the long sequence that ends in a return of 3. Any other
            // nonzero value goes to resume_2049B50. This routine itself only stores 0 and 2 in
            // that byte.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020499D2, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020499C0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049B50, true);
                goto resume_2049B50;
            }
        resume_20499D2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020499C0, 2, true);
            // FUN_0203D710 is entered with R0 = 1, the byte just compared.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D710, true);
            ctx.R14 = 0x020499D7;
            Recomp.PushActiveCall(0x020499D6);
            Funcs.FUN_0203D710(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020499D6)) return;
        resume_20499D6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020499C0, 5, true) + CPUTiming.FetchCycles(0x020499E0, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AD0);
            ctx.R1 = 35256270u;
            // R4 is still 0 from resume_204975C, so FUN_02025A68, FUN_0205C7B4 and FUN_0203CE5C
            // all receive 0 in this stretch. R7 = 1 goes to the second FUN_0205C7B4.
            ctx.R0 = ctx.R4;
            // R1 is reused three times: first as 35256270, then as n from its byte +2, then as the
            // entry address 34591792 + n * 4.
            ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R6);
            ctx.R2 = ctx.R1 << 2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AD4);
            ctx.R1 = 34591792u;
            ctx.R1 = ctx.R1 + ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049AFC);
            ctx.R2 = 35256280u;
            // This time it uses the +2 halfword of entry n (R6 = 2), minus the halfword at
            // 35256282.
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R6);
            // The halfword at 35256282, two bytes past the one subtracted on the resume_2049990
            // branch.
            ctx.R2 = Loads.Halfword(ctx.R2 + 0x2);
            uint lhs_23 = ctx.R1;
            uint rhs_23 = ctx.R2;
            uint res_23 = lhs_23 - rhs_23;
            ctx.N = ((int)res_23) < 0;
            ctx.Z = res_23 == 0u;
            ctx.C = lhs_23 >= rhs_23;
            ctx.V = (int)(((lhs_23 ^ rhs_23) & (lhs_23 ^ res_23)) & 0x80000000u) != 0;
            // The difference in R1 is FUN_02025A68's second argument, and R0 = 0 is its first. The
            // other two FUN_02025A68 calls pass R0 = 4.
            ctx.R1 = res_23;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A68, true);
            ctx.R14 = 0x020499EF;
            Recomp.PushActiveCall(0x020499EE);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020499EE)) return;
        resume_20499EE:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020499E0, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049B0C);
            // Pool constant for FUN_0203C0D8.
            ctx.R0 = 2584141059u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x020499F5;
            Recomp.PushActiveCall(0x020499F4);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020499F4)) return;
        resume_20499F4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020499E0, 3, true);
            uint lhs_24 = ctx.R4;
            uint rhs_24 = 0u;
            uint res_24 = lhs_24 + rhs_24;
            ctx.N = ((int)res_24) < 0;
            ctx.Z = res_24 == 0u;
            ctx.C = res_24 < lhs_24;
            ctx.V = (int)(((lhs_24 ^ res_24) & (rhs_24 ^ res_24)) & 0x80000000u) != 0;
            ctx.R0 = res_24;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x020499FB;
            Recomp.PushActiveCall(0x020499FA);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020499FA)) return;
        resume_20499FA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020499E0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2EE0, true);
            ctx.R14 = 0x020499FF;
            Recomp.PushActiveCall(0x020499FE);
            // FUN_020B2EE0 is called with no registers loaded here. Its R0 result is the source
            // for the first slot.
            Funcs.FUN_020B2EE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020499FE)) return;
        resume_20499FE:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020499E0, 1, true) + CPUTiming.FetchCycles(0x02049A00, 4, true);
            uint lhs_25 = ctx.R0;
            uint rhs_25 = 0u;
            uint res_25 = lhs_25 + rhs_25;
            ctx.N = ((int)res_25) < 0;
            ctx.Z = res_25 == 0u;
            ctx.C = res_25 < lhs_25;
            ctx.V = (int)(((lhs_25 ^ res_25) & (rhs_25 ^ res_25)) & 0x80000000u) != 0;
            // FUN_020B2B28 gets R1 = FUN_020B2EE0's result, R2 = 34593325 and R0 = sp+0x114.
            ctx.R1 = res_25;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049B10);
            ctx.R2 = 34593325u;
            // Two 12-byte slots are set up in order. First sp+0x114, from the FUN_020B2EE0 result
            // and 34593325. Then sp+0x108, from sp+0x114 and 34593651. FUN_02038B3C then gets
            // both, plus the word at 35289072, for the block at sp+0xA4.
            ctx.R0 = ctx.R13 + 0x114;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B28, true);
            ctx.R14 = 0x02049A09;
            Recomp.PushActiveCall(0x02049A08);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049A08)) return;
        resume_2049A08:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049A00, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049B14);
            // The second slot is built from the first: R1 = sp+0x114 and R2 = 34593651, into R0 =
            // sp+0x108.
            ctx.R2 = 34593651u;
            ctx.R0 = ctx.R13 + 0x108;
            ctx.R1 = ctx.R13 + 0x114;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B28, true);
            ctx.R14 = 0x02049A13;
            Recomp.PushActiveCall(0x02049A12);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049A12)) return;
        resume_2049A12:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049A00, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049B18);
            // R1 first holds the address 35289072 and then the word loaded from it, so
            // FUN_02038B3C gets the word, not the address.
            ctx.R1 = 35289072u;
            ctx.R0 = ctx.R13 + 0xA4;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R2 = ctx.R13 + 0x114;
            // The block at sp+0xA4 goes in R0, and the two slots go in R2 and R3, the first-built
            // slot first.
            ctx.R3 = ctx.R13 + 0x108;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B3C, true);
            ctx.R14 = 0x02049A21;
            Recomp.PushActiveCall(0x02049A20);
            Funcs.FUN_02038B3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049A20)) return;
        resume_2049A20:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049A20, 4, true);
            ctx.R0 = ctx.R13 + 0xA4;
            uint lhs_26 = ctx.R4;
            uint rhs_26 = 0u;
            uint res_26 = lhs_26 + rhs_26;
            ctx.N = ((int)res_26) < 0;
            ctx.Z = res_26 == 0u;
            ctx.C = res_26 < lhs_26;
            ctx.V = (int)(((lhs_26 ^ res_26) & (rhs_26 ^ res_26)) & 0x80000000u) != 0;
            // FUN_0203CE5C gets the block at sp+0xA4 and R1 = R4 = 0.
            ctx.R1 = res_26;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CE5C, true);
            ctx.R14 = 0x02049A29;
            Recomp.PushActiveCall(0x02049A28);
            Funcs.FUN_0203CE5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049A28)) return;
        resume_2049A28:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049A20, 3, true);
            // FUN_02038B5C runs on the same sp+0xA4 block before either slot is released.
            ctx.R0 = ctx.R13 + 0xA4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B5C, true);
            ctx.R14 = 0x02049A2F;
            Recomp.PushActiveCall(0x02049A2E);
            Funcs.FUN_02038B5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049A2E)) return;
        resume_2049A2E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049A20, 3, true);
            // FUN_020B2560 runs on the slots in reverse order of their setup. It runs only after
            // FUN_02038B5C has finished with the sp+0xA4 block that was given both addresses.
            ctx.R0 = ctx.R13 + 0x108;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x02049A35;
            Recomp.PushActiveCall(0x02049A34);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049A34)) return;
        resume_2049A34:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049A20, 3, true);
            // The first-built slot, sp+0x114, is handled last.
            ctx.R0 = ctx.R13 + 0x114;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x02049A3B;
            Recomp.PushActiveCall(0x02049A3A);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049A3A)) return;
        resume_2049A3A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049A20, 3, true);
            uint lhs_27 = ctx.R7;
            uint rhs_27 = 0u;
            uint res_27 = lhs_27 + rhs_27;
            ctx.N = ((int)res_27) < 0;
            ctx.Z = res_27 == 0u;
            ctx.C = res_27 < lhs_27;
            ctx.V = (int)(((lhs_27 ^ res_27) & (rhs_27 ^ res_27)) & 0x80000000u) != 0;
            // R0 = R7 = 1 for the second FUN_0205C7B4 call. R7 is overwritten at resume_2049A4A,
            // so this is its last use as 1.
            ctx.R0 = res_27;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x02049A41;
            Recomp.PushActiveCall(0x02049A40);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049A40)) return;
        resume_2049A40:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049A40, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049B1C);
            // Pool constant for FUN_0203C0D8.
            ctx.R0 = 3976326549u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02049A47;
            Recomp.PushActiveCall(0x02049A46);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049A46)) return;
        resume_2049A46:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049A40, 2, true);
            // FUN_020B2EE0 is called again, for the second round's source value.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2EE0, true);
            ctx.R14 = 0x02049A4B;
            Recomp.PushActiveCall(0x02049A4A);
            Funcs.FUN_020B2EE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049A4A)) return;
        resume_2049A4A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049A40, 6, true);
            // The second round uses sp+0xFC and sp+0xF0 with the block at sp+0x88. R7 holds
            // sp+0xFC so the address survives the calls up to the last FUN_020B2560.
            ctx.R7 = ctx.R13 + 0xFC;
            // R1 takes FUN_020B2EE0's result before R0 is reused for the slot address.
            ctx.R1 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049B10);
            ctx.R2 = 34593325u;
            uint lhs_28 = ctx.R7;
            uint rhs_28 = 0u;
            uint res_28 = lhs_28 + rhs_28;
            ctx.N = ((int)res_28) < 0;
            ctx.Z = res_28 == 0u;
            ctx.C = res_28 < lhs_28;
            ctx.V = (int)(((lhs_28 ^ res_28) & (rhs_28 ^ res_28)) & 0x80000000u) != 0;
            ctx.R0 = res_28;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B28, true);
            ctx.R14 = 0x02049A57;
            Recomp.PushActiveCall(0x02049A56);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049A56)) return;
        resume_2049A56:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049A40, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049B20);
            // 34593671 replaces the 34593651 used for the first round's second slot.
            ctx.R2 = 34593671u;
            ctx.R0 = ctx.R13 + 0xF0;
            uint lhs_29 = ctx.R7;
            uint rhs_29 = 0u;
            uint res_29 = lhs_29 + rhs_29;
            ctx.N = ((int)res_29) < 0;
            ctx.Z = res_29 == 0u;
            ctx.C = res_29 < lhs_29;
            ctx.V = (int)(((lhs_29 ^ res_29) & (rhs_29 ^ res_29)) & 0x80000000u) != 0;
            ctx.R1 = res_29;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B28, true);
            ctx.R14 = 0x02049A61;
            Recomp.PushActiveCall(0x02049A60);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049A60)) return;
        resume_2049A60:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049A60, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049B18);
            ctx.R1 = 35289072u;
            // No goto is needed because resume_2049B24 follows directly here. In address terms it
            // lies past the literal pool at 0x02049A64–0x02049B23, hence the jump charge.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049B24, true);
        resume_2049B24:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049B20, 6, true);
            // The block at sp+0x88 receives the second round's pair.
            ctx.R0 = ctx.R13 + 0x88;
            // R1 holds the address 35289072 from the previous block. The word stored there is read
            // fresh for this use.
            ctx.R1 = Loads.Word(ctx.R1);
            uint lhs_30 = ctx.R7;
            uint rhs_30 = 0u;
            uint res_30 = lhs_30 + rhs_30;
            ctx.N = ((int)res_30) < 0;
            ctx.Z = res_30 == 0u;
            ctx.C = res_30 < lhs_30;
            ctx.V = (int)(((lhs_30 ^ res_30) & (rhs_30 ^ res_30)) & 0x80000000u) != 0;
            // R2 = R7 = sp+0xFC and R3 = sp+0xF0 pass the two slots in the same order as the first
            // round.
            ctx.R2 = res_30;
            ctx.R3 = ctx.R13 + 0xF0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B3C, true);
            ctx.R14 = 0x02049B31;
            Recomp.PushActiveCall(0x02049B30);
            Funcs.FUN_02038B3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049B30)) return;
        resume_2049B30:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049B20, 4, true);
            ctx.R0 = ctx.R13 + 0x88;
            uint lhs_31 = ctx.R4;
            uint rhs_31 = 0u;
            uint res_31 = lhs_31 + rhs_31;
            ctx.N = ((int)res_31) < 0;
            ctx.Z = res_31 == 0u;
            ctx.C = res_31 < lhs_31;
            ctx.V = (int)(((lhs_31 ^ res_31) & (rhs_31 ^ res_31)) & 0x80000000u) != 0;
            // R1 = R4 = 0 again for FUN_0203CE5C.
            ctx.R1 = res_31;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CE5C, true);
            ctx.R14 = 0x02049B39;
            Recomp.PushActiveCall(0x02049B38);
            Funcs.FUN_0203CE5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049B38)) return;
        resume_2049B38:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049B20, 3, true);
            // FUN_02038B5C on sp+0x88, before the slots are released.
            ctx.R0 = ctx.R13 + 0x88;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B5C, true);
            ctx.R14 = 0x02049B3F;
            Recomp.PushActiveCall(0x02049B3E);
            Funcs.FUN_02038B5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049B3E)) return;
        resume_2049B3E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049B20, 1, true) + CPUTiming.FetchCycles(0x02049B40, 2, true);
            // sp+0xF0, the later slot, is released before the one at R7.
            ctx.R0 = ctx.R13 + 0xF0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x02049B45;
            Recomp.PushActiveCall(0x02049B44);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049B44)) return;
        resume_2049B44:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049B40, 3, true);
            uint lhs_32 = ctx.R7;
            uint rhs_32 = 0u;
            uint res_32 = lhs_32 + rhs_32;
            ctx.N = ((int)res_32) < 0;
            ctx.Z = res_32 == 0u;
            ctx.C = res_32 < lhs_32;
            ctx.V = (int)(((lhs_32 ^ res_32) & (rhs_32 ^ res_32)) & 0x80000000u) != 0;
            // R0 = R7 = sp+0xFC, the last use of R7 on this path.
            ctx.R0 = res_32;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x02049B4B;
            Recomp.PushActiveCall(0x02049B4A);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049B4A)) return;
        resume_2049B4A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049B40, 3, true);
            // Byte +3 becomes 2, so a later run skips this branch, and the routine returns 3.
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 0x3, (byte)ctx.R6);
            // 3 makes resume_2049C26 return 3 instead of restarting.
            ctx.R4 = 3u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049C26, true);
            goto resume_2049C26;
        resume_2049B50:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049B40, 4, true);
            // R0 = 4 is the offset of the byte tested here. If that byte is zero, R0 is also the
            // first argument to FUN_02025A68 below, since nothing writes R0 in between.
            ctx.R0 = 4u;
            // R5 + 4 is 35256336. It is read into R1 so that R0 keeps the offset.
            ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R0);
            uint test_2 = ctx.R1;
            ctx.Z = test_2 == 0u;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049B72, true);
                goto resume_2049B72;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049B40, 4, true) + CPUTiming.FetchCycles(0x02049B60, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049C60);
            // Same difference as at resume_20499D6: the +2 halfword of entry n minus the halfword
            // at 35256282.
            ctx.R1 = 35256270u;
            // Reads n from 35256272 into R1, then scales it into R2.
            ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R6);
            ctx.R2 = ctx.R1 << 2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049C64);
            ctx.R1 = 34591792u;
            ctx.R1 = ctx.R1 + ctx.R2;
            // R6 is still 2 here, so this loads the +2 halfword of entry n. R2 takes it because R1
            // is reloaded next with the value subtracted.
            ctx.R2 = Loads.SignedHalfword(ctx.R1 + ctx.R6);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049C68);
            ctx.R1 = 35256280u;
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x2);
            uint lhs_33 = ctx.R2;
            uint rhs_33 = ctx.R1;
            uint res_33 = lhs_33 - rhs_33;
            ctx.N = ((int)res_33) < 0;
            ctx.Z = res_33 == 0u;
            ctx.C = lhs_33 >= rhs_33;
            ctx.V = (int)(((lhs_33 ^ rhs_33) & (lhs_33 ^ res_33)) & 0x80000000u) != 0;
            ctx.R1 = res_33;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A68, true);
            ctx.R14 = 0x02049B6F;
            Recomp.PushActiveCall(0x02049B6E);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049B6E)) return;
        resume_2049B6E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049B60, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049C6C);
            // This path loads its own pool constant before it rejoins at resume_20499C4. R7 is
            // still 1 there, so it returns 1.
            ctx.R0 = 179945618u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020499C4, true);
            goto resume_20499C4;
        resume_2049B72:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049B60, 5, true);
            // Byte +4 becomes 2 so this branch runs once. R2 still holds 34590188 from before the
            // second table, and its +2 field gets 1 from R7.
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 0x4, (byte)ctx.R6);
            uint lhs_34 = ctx.R4;
            uint rhs_34 = 0u;
            uint res_34 = lhs_34 + rhs_34;
            ctx.N = ((int)res_34) < 0;
            ctx.Z = res_34 == 0u;
            ctx.C = res_34 < lhs_34;
            ctx.V = (int)(((lhs_34 ^ res_34) & (rhs_34 ^ res_34)) & 0x80000000u) != 0;
            // R0 = R4 = 0 is FUN_0205C7B4's argument.
            ctx.R0 = res_34;
            NTRModern.ARM9.Memory.Write16(ctx.R2 + 0x2, (ushort)ctx.R7);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x02049B7D;
            Recomp.PushActiveCall(0x02049B7C);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049B7C)) return;
        resume_2049B7C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049B60, 2, true);
            // FUN_0203D710 is entered with whatever FUN_0205C7B4 left in R0 to R3.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D710, true);
            ctx.R14 = 0x02049B81;
            Recomp.PushActiveCall(0x02049B80);
            Funcs.FUN_0203D710(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049B80)) return;
        resume_2049B80:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049B80, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049C70);
            // Pool constant for FUN_0203C0D8.
            ctx.R0 = 2378589296u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02049B87;
            Recomp.PushActiveCall(0x02049B86);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049B86)) return;
        resume_2049B86:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049B80, 2, true);
            // The first FUN_020B2EE0 call of this path. The next pair of slots is built from its
            // result.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2EE0, true);
            ctx.R14 = 0x02049B8B;
            Recomp.PushActiveCall(0x02049B8A);
            Funcs.FUN_020B2EE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049B8A)) return;
        resume_2049B8A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049B80, 5, true);
            uint lhs_35 = ctx.R0;
            uint rhs_35 = 0u;
            uint res_35 = lhs_35 + rhs_35;
            ctx.N = ((int)res_35) < 0;
            ctx.Z = res_35 == 0u;
            ctx.C = res_35 < lhs_35;
            ctx.V = (int)(((lhs_35 ^ res_35) & (rhs_35 ^ res_35)) & 0x80000000u) != 0;
            ctx.R1 = res_35;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049C74);
            ctx.R2 = 34593325u;
            // sp+0xE4 is the first slot here, with the same 34593325 that every first slot gets.
            ctx.R0 = ctx.R13 + 0xE4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B28, true);
            ctx.R14 = 0x02049B95;
            Recomp.PushActiveCall(0x02049B94);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049B94)) return;
        resume_2049B94:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049B80, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049C78);
            // The second slot at sp+0xD8 is built from sp+0xE4 and 34593651, the constant the
            // resume_20499D6 path used in its first round.
            ctx.R2 = 34593651u;
            ctx.R0 = ctx.R13 + 0xD8;
            ctx.R1 = ctx.R13 + 0xE4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B28, true);
            ctx.R14 = 0x02049B9F;
            Recomp.PushActiveCall(0x02049B9E);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049B9E)) return;
        resume_2049B9E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049B80, 1, true) + CPUTiming.FetchCycles(0x02049BA0, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049C7C);
            // From here R6 holds the 35289072 address, so it no longer holds 2. The byte stores
            // below use R7 and R4 instead.
            ctx.R6 = 35289072u;
            // FUN_02038B3C gets the block at sp+0x6C, the word at 35289072 and the two slots.
            ctx.R0 = ctx.R13 + 0x6C;
            ctx.R1 = Loads.Word(ctx.R6);
            ctx.R2 = ctx.R13 + 0xE4;
            ctx.R3 = ctx.R13 + 0xD8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B3C, true);
            ctx.R14 = 0x02049BAD;
            Recomp.PushActiveCall(0x02049BAC);
            Funcs.FUN_02038B3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049BAC)) return;
        resume_2049BAC:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049BA0, 4, true);
            ctx.R0 = ctx.R13 + 0x6C;
            uint lhs_36 = ctx.R4;
            uint rhs_36 = 0u;
            uint res_36 = lhs_36 + rhs_36;
            ctx.N = ((int)res_36) < 0;
            ctx.Z = res_36 == 0u;
            ctx.C = res_36 < lhs_36;
            ctx.V = (int)(((lhs_36 ^ res_36) & (rhs_36 ^ res_36)) & 0x80000000u) != 0;
            // R1 = R4 = 0 for FUN_0203CE5C.
            ctx.R1 = res_36;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CE5C, true);
            ctx.R14 = 0x02049BB5;
            Recomp.PushActiveCall(0x02049BB4);
            Funcs.FUN_0203CE5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049BB4)) return;
        resume_2049BB4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049BA0, 3, true);
            ctx.R0 = ctx.R13 + 0x6C;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B5C, true);
            ctx.R14 = 0x02049BBB;
            Recomp.PushActiveCall(0x02049BBA);
            Funcs.FUN_02038B5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049BBA)) return;
        resume_2049BBA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049BA0, 3, true);
            // Slots are released in reverse order of setup: sp+0xD8, then sp+0xE4.
            ctx.R0 = ctx.R13 + 0xD8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x02049BC1;
            Recomp.PushActiveCall(0x02049BC0);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049BC0)) return;
        resume_2049BC0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049BC0, 3, true);
            ctx.R0 = ctx.R13 + 0xE4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x02049BC7;
            Recomp.PushActiveCall(0x02049BC6);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049BC6)) return;
        resume_2049BC6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049BC0, 3, true);
            uint lhs_37 = ctx.R7;
            uint rhs_37 = 0u;
            uint res_37 = lhs_37 + rhs_37;
            ctx.N = ((int)res_37) < 0;
            ctx.Z = res_37 == 0u;
            ctx.C = res_37 < lhs_37;
            ctx.V = (int)(((lhs_37 ^ res_37) & (rhs_37 ^ res_37)) & 0x80000000u) != 0;
            // R0 = R7 = 1. R7 stays 1 on this path, unlike the resume_20499D6 path, where it
            // becomes a slot address.
            ctx.R0 = res_37;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x02049BCD;
            Recomp.PushActiveCall(0x02049BCC);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049BCC)) return;
        resume_2049BCC:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049BC0, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049C80);
            // Pool constant for FUN_0203C0D8.
            ctx.R0 = 4206974182u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02049BD3;
            Recomp.PushActiveCall(0x02049BD2);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049BD2)) return;
        resume_2049BD2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049BC0, 2, true);
            // FUN_020B2EE0 is called once more for the last pair of slots.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2EE0, true);
            ctx.R14 = 0x02049BD7;
            Recomp.PushActiveCall(0x02049BD6);
            Funcs.FUN_020B2EE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049BD6)) return;
        resume_2049BD6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049BC0, 5, true);
            uint lhs_38 = ctx.R0;
            uint rhs_38 = 0u;
            uint res_38 = lhs_38 + rhs_38;
            ctx.N = ((int)res_38) < 0;
            ctx.Z = res_38 == 0u;
            ctx.C = res_38 < lhs_38;
            ctx.V = (int)(((lhs_38 ^ res_38) & (rhs_38 ^ res_38)) & 0x80000000u) != 0;
            ctx.R1 = res_38;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049C74);
            // New pair: sp+0xCC first, then sp+0xC0 with 34593692, a third constant for a second
            // slot.
            ctx.R2 = 34593325u;
            ctx.R0 = ctx.R13 + 0xCC;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B28, true);
            ctx.R14 = 0x02049BE1;
            Recomp.PushActiveCall(0x02049BE0);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049BE0)) return;
        resume_2049BE0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049BE0, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049C84);
            ctx.R2 = 34593692u;
            ctx.R0 = ctx.R13 + 0xC0;
            ctx.R1 = ctx.R13 + 0xCC;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B28, true);
            ctx.R14 = 0x02049BEB;
            Recomp.PushActiveCall(0x02049BEA);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049BEA)) return;
        resume_2049BEA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049BE0, 6, true);
            // R6 survives the calls since resume_2049B9E, so the word is read again without
            // reloading the address.
            ctx.R1 = Loads.Word(ctx.R6);
            // The block at sp+0x50 takes this last round.
            ctx.R0 = ctx.R13 + 0x50;
            ctx.R2 = ctx.R13 + 0xCC;
            ctx.R3 = ctx.R13 + 0xC0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B3C, true);
            ctx.R14 = 0x02049BF7;
            Recomp.PushActiveCall(0x02049BF6);
            Funcs.FUN_02038B3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049BF6)) return;
        resume_2049BF6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049BE0, 4, true);
            // R1 = R4 = 0.
            ctx.R0 = ctx.R13 + 0x50;
            uint lhs_39 = ctx.R4;
            uint rhs_39 = 0u;
            uint res_39 = lhs_39 + rhs_39;
            ctx.N = ((int)res_39) < 0;
            ctx.Z = res_39 == 0u;
            ctx.C = res_39 < lhs_39;
            ctx.V = (int)(((lhs_39 ^ res_39) & (rhs_39 ^ res_39)) & 0x80000000u) != 0;
            ctx.R1 = res_39;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CE5C, true);
            ctx.R14 = 0x02049BFF;
            Recomp.PushActiveCall(0x02049BFE);
            Funcs.FUN_0203CE5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049BFE)) return;
        resume_2049BFE:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049BE0, 1, true) + CPUTiming.FetchCycles(0x02049C00, 2, true);
            ctx.R0 = ctx.R13 + 0x50;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B5C, true);
            ctx.R14 = 0x02049C05;
            Recomp.PushActiveCall(0x02049C04);
            Funcs.FUN_02038B5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049C04)) return;
        resume_2049C04:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049C00, 3, true);
            // Reverse release again: sp+0xC0, then sp+0xCC.
            ctx.R0 = ctx.R13 + 0xC0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x02049C0B;
            Recomp.PushActiveCall(0x02049C0A);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049C0A)) return;
        resume_2049C0A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049C00, 3, true);
            ctx.R0 = ctx.R13 + 0xCC;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x02049C11;
            Recomp.PushActiveCall(0x02049C10);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049C10)) return;
        resume_2049C10:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049C00, 5, true);
            // Byte +5 is 1 only while FUN_0203C0D8 runs, because it is cleared right after. Byte
            // +6 is cleared before the call.
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 0x5, (byte)ctx.R7);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049C88);
            // R0 is a pool constant. The byte +6 store between it and the call leaves R0 alone.
            ctx.R0 = 54741288u;
            // R4 is 0, so byte 35256338 is cleared.
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 0x6, (byte)ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02049C1B;
            Recomp.PushActiveCall(0x02049C1A);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049C1A)) return;
        resume_2049C1A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049C00, 3, true) + CPUTiming.FetchCycles(0x02049C20, 1, true);
            // R4 = 0 clears byte 35256337 again.
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 0x5, (byte)ctx.R4);
            // After FUN_0203D710, byte +2 becomes 1 and byte +1 becomes 0, and the routine returns
            // 99.
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 0x2, (byte)ctx.R7);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D710, true);
            ctx.R14 = 0x02049C23;
            // FUN_0203D710 runs after byte +2 has been set to 1. Byte +1 is cleared only after it
            // returns.
            Recomp.PushActiveCall(0x02049C22);
            Funcs.FUN_0203D710(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049C22)) return;
        resume_2049C22:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049C20, 2, true);
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 0x1, (byte)ctx.R4);
            // 99 makes resume_2049C26 return 99.
            ctx.R4 = 99u;
        resume_2049C26:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049C20, 2, true);
            // Zero R4 restarts from the first prompt via resume_2049C3A. Any other value is
            // returned.
            uint test_3 = ctx.R4;
            ctx.Z = test_3 == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049C3A, true);
                goto resume_2049C3A;
            }
            // A nonzero R4 takes the extra halfword and the jump to resume_2049C3C, skipping the
            // R4 = 0 at resume_2049C3A.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049C20, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049C3C, true);
            goto resume_2049C3C;
        resume_2049C2C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049C20, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049C8C);
            // Out-of-range answer or table case of the second prompt: store 1 at +2 of 34590188,
            // make one call, and return 1.
            ctx.R0 = 34590188u;
            uint imm_20 = 1u;
            ctx.N = ((int)imm_20) < 0;
            ctx.Z = imm_20 == 0u;
            ctx.R4 = imm_20;
            // R4 = 1 is both the value stored at 34590190 and the return value.
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x2, (ushort)ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049C90);
            // The same pool constant as the FUN_0203C0D8 calls after the store on the
            // resume_20497C6 path and at resume_2049C4E.
            ctx.R0 = 1222989471u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02049C39;
            Recomp.PushActiveCall(0x02049C38);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049C38)) return;
        resume_2049C38:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049C20, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049C3C, true);
            goto resume_2049C3C;
        resume_2049C3A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049C20, 1, true);
            // R4 = 0 makes the test below restart rather than return.
            ctx.R4 = 0u;
        resume_2049C3C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049C20, 2, true);
            // A compare-only subtraction of 0. Only Z decides.
            uint lhs_40 = ctx.R4;
            uint rhs_40 = 0u;
            uint res_40 = lhs_40 - rhs_40;
            ctx.Z = res_40 == 0u;
            ctx.C = lhs_40 >= rhs_40;
            ctx.V = (int)(((lhs_40 ^ rhs_40) & (lhs_40 ^ res_40)) & 0x80000000u) != 0;
            // R4 is the return value. A 0 never returns from here; it loops back to the first
            // prompt. The only return of 0 in this routine is via resume_2049C5A.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049C42, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049C40, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049728, true);
                goto resume_2049728;
            }
        resume_2049C42:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049C40, 2, true);
            // R0 = R4 is the return value, moved with a flag-setting add of 0.
            uint lhs_41 = ctx.R4;
            uint rhs_41 = 0u;
            uint res_41 = lhs_41 + rhs_41;
            ctx.N = ((int)res_41) < 0;
            ctx.Z = res_41 == 0u;
            ctx.C = res_41 < lhs_41;
            ctx.V = (int)(((lhs_41 ^ res_41) & (rhs_41 ^ res_41)) & 0x80000000u) != 0;
            ctx.R0 = res_41;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049C5C, true);
            goto resume_2049C5C;
        resume_2049C46:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049C40, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049C94);
            // A first-stage table case: one FUN_0203C0D8 call, then the first stage runs again
            // from resume_2049728 with no other state changed.
            ctx.R0 = 1071801865u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02049C4D;
            Recomp.PushActiveCall(0x02049C4C);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049C4C)) return;
        resume_2049C4C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049C40, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02049728, true);
            goto resume_2049728;
        resume_2049C4E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049C40, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049C8C);
            // Same store as resume_2049C2C, but through R1, because the result here is the 0 set
            // after the call rather than R4.
            ctx.R0 = 34590188u;
            uint imm_21 = 1u;
            ctx.N = ((int)imm_21) < 0;
            ctx.Z = imm_21 == 0u;
            ctx.R1 = imm_21;
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x2, (ushort)ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049C90);
            ctx.R0 = 1222989471u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02049C5B;
            Recomp.PushActiveCall(0x02049C5A);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049C5A)) return;
        resume_2049C5A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02049C40, 1, true);
            // R0 = 0 is returned directly. R4 is left as it is, since the epilogue reloads it.
            uint imm_22 = 0u;
            ctx.N = ((int)imm_22) < 0;
            ctx.Z = imm_22 == 0u;
            ctx.R0 = imm_22;
        resume_2049C5C:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02049C40, 2, true);
            // Drop the frame, then pop R3–R7 and the return address from the block saved on entry.
            // R3 comes back unchanged because nothing in the frame writes its slot.
            ctx.R13 = ctx.R13 + 0x120;
            uint r13_1 = ctx.R13;
            uint addr_1 = r13_1;
            // R3 to R7 are restored from offsets 0 to 16. The return address at offset 20 goes
            // into lr_0, not into R14.
            ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_1);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_1 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_1 + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_1 + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(addr_1 + 16);
            uint lr_0 = NTRModern.ARM9.Memory.Read32(addr_1 + 20);
            // Subtracted in the same way as for the entry's six stores, here for the six loads.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 6, false);
            // R13 ends 0x18 higher, equal to the stack pointer the caller had.
            ctx.R13 = r13_1 + 0x18;
            // The jump is charged in the instruction-set state that bit 0 of lr_0 selects.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(lr_0, ((lr_0 & 1u)) != 0);
            // The normal case is a return to the caller whose address was taken on entry.
            if ((lr_0 & ~1u) == addr) { goto tail_call_return; }
            // Bit 0 is stripped before matching, as with the branch tables.
            uint switchAddr_2 = lr_0 & ~1u;
            // A return address inside this routine continues at the matching label.
            if (switchAddr_2 == 0x02049728) goto resume_2049728;
            if (switchAddr_2 == 0x02049742) goto resume_2049742;
            if (switchAddr_2 == 0x02049756) goto resume_2049756;
            if (switchAddr_2 == 0x02049764) goto resume_2049764;
            if (switchAddr_2 == 0x0204977C) goto resume_204977C;
            if (switchAddr_2 == 0x02049792) goto resume_2049792;
            if (switchAddr_2 == 0x020497A0) goto resume_20497A0;
            if (switchAddr_2 == 0x020497B4) goto resume_20497B4;
            if (switchAddr_2 == 0x020497D4) goto resume_20497D4;
            if (switchAddr_2 == 0x020497DA) goto resume_20497DA;
            if (switchAddr_2 == 0x0204980C) goto resume_204980C;
            if (switchAddr_2 == 0x0204981C) goto resume_204981C;
            if (switchAddr_2 == 0x02049826) goto resume_2049826;
            if (switchAddr_2 == 0x020498A4) goto resume_20498A4;
            if (switchAddr_2 == 0x020498B4) goto resume_20498B4;
            if (switchAddr_2 == 0x02049936) goto resume_2049936;
            if (switchAddr_2 == 0x02049956) goto resume_2049956;
            if (switchAddr_2 == 0x02049962) goto resume_2049962;
            if (switchAddr_2 == 0x02049964) goto resume_2049964;
            if (switchAddr_2 == 0x0204996A) goto resume_204996A;
            if (switchAddr_2 == 0x0204996E) goto resume_204996E;
            if (switchAddr_2 == 0x02049980) goto resume_2049980;
            if (switchAddr_2 == 0x02049990) goto resume_2049990;
            if (switchAddr_2 == 0x020499C4) goto resume_20499C4;
            if (switchAddr_2 == 0x020499CC) goto resume_20499CC;
            if (switchAddr_2 == 0x020499D2) goto resume_20499D2;
            if (switchAddr_2 == 0x02049B24) goto resume_2049B24;
            if (switchAddr_2 == 0x02049B50) goto resume_2049B50;
            if (switchAddr_2 == 0x02049B72) goto resume_2049B72;
            if (switchAddr_2 == 0x02049C26) goto resume_2049C26;
            if (switchAddr_2 == 0x02049C2C) goto resume_2049C2C;
            if (switchAddr_2 == 0x02049C3A) goto resume_2049C3A;
            if (switchAddr_2 == 0x02049C3C) goto resume_2049C3C;
            if (switchAddr_2 == 0x02049C42) goto resume_2049C42;
            if (switchAddr_2 == 0x02049C46) goto resume_2049C46;
            if (switchAddr_2 == 0x02049C4E) goto resume_2049C4E;
            if (switchAddr_2 == 0x02049C5C) goto resume_2049C5C;
            // Any other address from the routine's start to the end of its literal pool at
            // 0x02049C97 is not a valid target and raises an error.
            if (switchAddr_2 >= 0x02049726u && switchAddr_2 <= 0x02049C97u) throw Recomp.JumpError("FUN_02049724", 0x02049C5E, lr_0);
            // R14 is read before IndirectJump. The pop wrote lr_0, not R14, so this is the value
            // R14 held before the epilogue.
            uint r14_5 = ctx.R14;
            // Any other target goes to the dispatcher, then continues as a tail jump with the R14
            // value from before.
            Recomp.IndirectJump(ctx, lr_0);
            // TailJump gets that R14 together with addr, the caller address taken on entry.
            Recomp.TailJump(ctx, r14_5, addr);
        tail_call_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((lr_0 & 1u) << 5), 0xFF);
            return;
        }
    }

}
}

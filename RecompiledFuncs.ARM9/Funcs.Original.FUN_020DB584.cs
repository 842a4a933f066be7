/*
 * Runs one routine on the ARM9 context, charging its cycle costs to the shared Cycles counter. It
 * pushes R3, R4, R5 and LR, keeps the R0 argument in R5 and loads a base pointer into R4. A zero
 * argument calls FUN_0200A9C4 and FUN_0200B35C, passing each result to FUN_020DB294. A non-zero
 * one reads the halfword it points at and, when that is 3, calls FUN_0200B07C, FUN_0200B0AC,
 * FUN_020DB294 and FUN_020DB360, stopping early on a zero result. Every call site records a resume
 * address so an unwinding scheduler can re-enter at the label after it, and the popped return
 * address decides how control leaves.
 */
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
public static partial class Funcs {
public static partial class Original {
    public static void FUN_020DB584(LibRecomp.RecompContext ctx) {
        NoteEntry(34452868u);
        // Holds the caller's return address with bit 0 cleared; both epilogues compare the popped
        // PC against it to tell an ordinary return from a redirected one.
        uint lr_148 = ctx.R14 & 0xFFFFFFFEu;
        // On a pending resume, each TakePendingResume tests one call-site return address and jumps
        // straight to the label after that call, skipping the prologue, so the code there relies
        // on the pushed frame still sitting at R13.
        if (HasPendingResume) {
            if (TakePendingResume(34452886u)) goto L0;
            if (TakePendingResume(34452890u)) goto L1;
            if (TakePendingResume(34452918u)) goto L2;
            if (TakePendingResume(34452928u)) goto L3;
            if (TakePendingResume(34452934u)) goto L4;
            if (TakePendingResume(34452944u)) goto L5;
            if (TakePendingResume(34452946u)) goto L6;
            if (TakePendingResume(34452958u)) goto L7;
            if (TakePendingResume(34452968u)) goto L8;
            if (TakePendingResume(34452984u)) goto L9;
            if (TakePendingResume(34452994u)) goto L10;
            if (TakePendingResume(34453008u)) goto L11;
        }
        Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB580u, 5, true);
        NoteBlock(ctx, 0x020DB584u);
        // Pending scheduler events are serviced here, once per entry, before any guest register or
        // stack is changed.
        if (Cycles >= NextEvent) HandleEvents(ctx, 0x020DB584u);
        // Pushes R3, R4, R5 and LR into four words below the incoming SP, R3 at the lowest
        // address; both epilogues read them back in this order.
        uint __sp_7 = ctx.R13;
        uint __sp_stack_21 = __sp_7 - 16u;
        Write32(__sp_stack_21, ctx.R3);
        Write32(__sp_stack_21+4u, ctx.R4);
        Write32(__sp_stack_21+8u, ctx.R5);
        Write32(__sp_stack_21+12u, ctx.R14);
        Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp_stack_21, 4, true);
        ctx.R13 = __sp_7 - 16u;
        // R5 keeps the argument for the whole routine; Z from this zero test survives the two
        // loads below, which don't touch flags, and drives the branch after them.
        uint r0_24 = ctx.R0;
        ctx.Z = (r0_24 == 0);
        ctx.R5 = r0_24;
        Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DB614u);
        // R4 becomes the word 4 bytes past this fixed address, read from the word at 0x020DB614,
        // and is passed as R0 to every later callee.
        ctx.R0 = 36170068u;
        ctx.R4 = Word(ctx.R0 + 4u);
        // A zero argument skips the FUN_020DB2B8 check; at L1 the same zero test then sends it
        // into the setup writes.
        if (ctx.Z) {
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB59Au, true);
            goto L1;
        }
        Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB580u, 4, true);
        ctx.R0 = ctx.R4;
        uint rn_250 = ctx.R5;
        uint op_44 = 0u;
        // Adding zero copies R5 into R1 and sets N and Z from it, while C and V always come out
        // false.
        uint sum_70 = rn_250 + op_44;
        ctx.N = ((int)sum_70) < 0;
        ctx.Z = (sum_70 == 0);
        ctx.C = sum_70 < rn_250;
        ctx.V = (int)((rn_250 ^ sum_70) & (op_44 ^ sum_70)) < 0;
        ctx.R1 = sum_70;
        Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB2B8u, true);
        // R14 gets the resume address with bit 0 set, the ARM mark for a Thumb return, and
        // PushActiveCall records the same site so an unwind can come back to L0.
        ctx.R14 = 34452887u;
        PushActiveCall(34452886u);
        Funcs.FUN_020DB2B8(ctx);
        PopActiveCall();
        // If the callee started an unwind that does not resume here, return at once, leaving the
        // 16-byte frame pushed.
        if (IsUnwinding && !TryResumeAt(34452886u)) return;
        L0:
        Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB580u, 2, true);
        uint r__94 = ctx.R0;
        uint op_46 = 0u;
        uint diff_95 = r__94 - op_46;
        ctx.N = ((int)diff_95) < 0;
        ctx.Z = (diff_95 == 0);
        ctx.C = r__94 >= op_46;
        ctx.V = (int)((r__94 ^ op_46) & (r__94 ^ diff_95)) < 0;
        // A zero result from FUN_020DB2B8 goes straight to the epilogue at L11 without touching
        // anything else.
        if (ctx.Z) {
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB610u, true);
            goto L11;
        }
        L1:
        Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB580u, 2, true);
        uint r5_108 = ctx.R5;
        ctx.Z = (r5_108 == 0);
        // Only a zero argument reaches the writes below; any other value takes the L6 chain.
        if (!ctx.Z) {
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB5D2u, true);
            goto L6;
        }
        Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB580u, 1, true);
        Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB5A0u, 11, true);
        // Worked offsets: R1 = 81 << 8 = 0x5100 and R0 = 0x5100 - 16 = 0x50F0 both receive the
        // value 1 from R4, then R1 = 0x5100 - 32 = 0x50E0 selects the halfword passed with R4 to
        // FUN_0200A9C4.
        ctx.R1 = 81u;
        ctx.R1 = ctx.R1 << 8;
        ctx.R2 = 1u;
        ctx.R0 = ctx.R1;
        Write32(ctx.R4 + ctx.R1, ctx.R2);
        ctx.R0 = ctx.R0 - 16u;
        Write32(ctx.R4 + ctx.R0, ctx.R2);
        ctx.R1 = ctx.R1 - 32u;
        ctx.R1 = Halfword(ctx.R4 + ctx.R1);
        uint rn_262 = ctx.R4;
        uint op_47 = 0u;
        uint sum_71 = rn_262 + op_47;
        ctx.N = ((int)sum_71) < 0;
        ctx.Z = (sum_71 == 0);
        ctx.C = sum_71 < rn_262;
        ctx.V = (int)((rn_262 ^ sum_71) & (op_47 ^ sum_71)) < 0;
        ctx.R0 = sum_71;
        Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200A9C4u, true);
        ctx.R14 = 34452919u;
        PushActiveCall(34452918u);
        Funcs.FUN_0200A9C4(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34452918u)) return;
        L2:
        Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB5A0u, 5, true);
        // FUN_0200A9C4's result becomes R2 for FUN_020DB294, called with R4 and code 0; the movs
        // of 0 overwrites the N and Z left by the adds.
        ctx.R2 = ctx.R0;
        uint rn_262_2 = ctx.R4;
        uint op_48 = 0u;
        uint sum_71_2 = rn_262_2 + op_48;
        ctx.C = sum_71_2 < rn_262_2;
        ctx.V = (int)((rn_262_2 ^ sum_71_2) & (op_48 ^ sum_71_2)) < 0;
        ctx.R0 = sum_71_2;
        uint rd_76 = 0u;
        ctx.N = ((int)rd_76) < 0;
        ctx.Z = (rd_76 == 0);
        ctx.R1 = rd_76;
        Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB294u, true);
        ctx.R14 = 34452929u;
        PushActiveCall(34452928u);
        Funcs.FUN_020DB294(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34452928u)) return;
        L3:
        Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB5C0u, 3, true);
        Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DB618u);
        // R0 is the fixed word read from 0x020DB618; FUN_0200B35C's result then goes to
        // FUN_020DB294 with code 3.
        ctx.R0 = 34452869u;
        Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200B35Cu, true);
        ctx.R14 = 34452935u;
        PushActiveCall(34452934u);
        Funcs.FUN_0200B35C(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34452934u)) return;
        L4:
        Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB5C0u, 5, true);
        ctx.R2 = ctx.R0;
        uint rn_262_3 = ctx.R4;
        uint op_49 = 0u;
        uint sum_71_3 = rn_262_3 + op_49;
        ctx.C = sum_71_3 < rn_262_3;
        ctx.V = (int)((rn_262_3 ^ sum_71_3) & (op_49 ^ sum_71_3)) < 0;
        ctx.R0 = sum_71_3;
        uint rd_77 = 3u;
        ctx.N = ((int)rd_77) < 0;
        ctx.Z = (rd_77 == 0);
        ctx.R1 = rd_77;
        Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB294u, true);
        ctx.R14 = 34452945u;
        PushActiveCall(34452944u);
        Funcs.FUN_020DB294(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34452944u)) return;
        L5:
        Cycles += 1+LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB5C0u, 1, true);
        // Epilogue of the zero-argument path: restores R3 to R5, takes the saved LR as the new PC
        // and releases the 16-byte frame.
        uint __sp_69 = ctx.R13;
        uint __sp_stack_172 = __sp_69;
        ctx.R3 = Read32(__sp_stack_172);
        ctx.R4 = Read32(__sp_stack_172+4u);
        ctx.R5 = Read32(__sp_stack_172+8u);
        uint pc_31 = Read32(__sp_stack_172+12u);
        Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp_stack_172, 4, false);
        ctx.R13 = __sp_69 + 16u;
        Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pc_31, (pc_31&1)!=0);
        // A PC equal to the entry LR is an ordinary return. A PC naming one of this routine's
        // resume points re-enters at L1, L6 or L11. Any other target in the 158-byte window from
        // 34452870 throws JumpError, and one outside it runs through IndirectJump and then
        // TailJump.
        if ((pc_31 & 0xFFFFFFFEu) != lr_148) switch (pc_31 & 0xFFFFFFFEu) { case 34452890u: goto L1;
                case 34452946u: goto L6;
                case 34453008u: goto L11; default: if ((pc_31 & 0xFFFFFFFEu) - 34452870u < 158u) throw JumpError("FUN_020DB584", 34452944u, pc_31); uint __lr_193 = ctx.R14; IndirectJump(ctx, pc_31); TailJump(ctx, __lr_193, lr_148); break; }
        // This clears CPSR bit 5 (mask 0xFFFFFFDF) and copies bit 0 of the return address into it,
        // so the instruction-set state follows the return address.
        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((pc_31 & 1u) << 5), 0xFF);
        return;
        L6:
        Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB5C0u, 3, true);
        // The non-zero argument is used as an address: the chain continues only when the halfword
        // there equals 3, and any other value goes to L11.
        ctx.R0 = Halfword(ctx.R5);
        uint r0_38 = ctx.R0;
        uint op_50 = 3u;
        uint diff_104 = r0_38 - op_50;
        ctx.N = ((int)diff_104) < 0;
        ctx.Z = (diff_104 == 0);
        ctx.C = r0_38 >= op_50;
        ctx.V = (int)((r0_38 ^ op_50) & (r0_38 ^ diff_104)) < 0;
        if (!ctx.Z) {
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB610u, true);
            goto L11;
        }
        Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB5C0u, 3, true);
        Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DB61Cu);
        // R0 is the fixed word read from 0x020DB61C; FUN_0200B07C's result goes to FUN_020DB294
        // with code 128.
        ctx.R0 = 34452689u;
        Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200B07Cu, true);
        ctx.R14 = 34452959u;
        PushActiveCall(34452958u);
        Funcs.FUN_0200B07C(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34452958u)) return;
        L7:
        Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB5C0u, 1, true)+LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB5E0u, 4, true);
        ctx.R2 = ctx.R0;
        uint rn_266 = ctx.R4;
        uint op_51 = 0u;
        uint sum_75 = rn_266 + op_51;
        ctx.C = sum_75 < rn_266;
        ctx.V = (int)((rn_266 ^ sum_75) & (op_51 ^ sum_75)) < 0;
        ctx.R0 = sum_75;
        uint rd_78 = 128u;
        ctx.N = ((int)rd_78) < 0;
        ctx.Z = (rd_78 == 0);
        ctx.R1 = rd_78;
        Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB294u, true);
        ctx.R14 = 34452969u;
        PushActiveCall(34452968u);
        Funcs.FUN_020DB294(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34452968u)) return;
        L8:
        Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB5E0u, 2, true);
        uint r__109 = ctx.R0;
        uint op_53 = 0u;
        uint diff_108 = r__109 - op_53;
        ctx.N = ((int)diff_108) < 0;
        ctx.Z = (diff_108 == 0);
        ctx.C = r__109 >= op_53;
        ctx.V = (int)((r__109 ^ op_53) & (r__109 ^ diff_108)) < 0;
        // A zero result from FUN_020DB294 ends the chain at L11.
        if (ctx.Z) {
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB610u, true);
            goto L11;
        }
        Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB5E0u, 6, true);
        Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DB620u);
        // Arguments for FUN_0200B0AC are R0 = 4, R1 = the word read from 0x020DB620 and R2 = 0; R5
        // is cleared here so FUN_020DB360 later receives 0 as its third argument.
        ctx.R1 = 34452721u;
        ctx.R0 = 4u;
        ctx.R2 = 0u;
        uint rd_79 = 0u;
        ctx.N = ((int)rd_79) < 0;
        ctx.Z = (rd_79 == 0);
        ctx.R5 = rd_79;
        Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200B0ACu, true);
        ctx.R14 = 34452985u;
        PushActiveCall(34452984u);
        Funcs.FUN_0200B0AC(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34452984u)) return;
        L9:
        Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB5E0u, 4, true)+LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB600u, 1, true);
        ctx.R2 = ctx.R0;
        uint rn_270 = ctx.R4;
        uint op_54 = 0u;
        uint sum_78 = rn_270 + op_54;
        ctx.C = sum_78 < rn_270;
        ctx.V = (int)((rn_270 ^ sum_78) & (op_54 ^ sum_78)) < 0;
        ctx.R0 = sum_78;
        // The result of FUN_0200B0AC goes to FUN_020DB294 with code 129.
        uint rd_80 = 129u;
        ctx.N = ((int)rd_80) < 0;
        ctx.Z = (rd_80 == 0);
        ctx.R1 = rd_80;
        Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB294u, true);
        ctx.R14 = 34452995u;
        PushActiveCall(34452994u);
        Funcs.FUN_020DB294(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(34452994u)) return;
        L10:
        Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB600u, 2, true);
        uint r__117 = ctx.R0;
        uint op_56 = 0u;
        uint diff_118 = r__117 - op_56;
        ctx.N = ((int)diff_118) < 0;
        ctx.Z = (diff_118 == 0);
        ctx.C = r__117 >= op_56;
        ctx.V = (int)((r__117 ^ op_56) & (r__117 ^ diff_118)) < 0;
        // A zero result skips FUN_020DB360 and falls into L11; a non-zero one calls FUN_020DB360
        // with R4, 2 and 0.
        if (ctx.Z) {
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB610u, true);
        }
        else {
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB600u, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 2u;
            uint r2_4 = ctx.R5;
            uint op_57 = 0u;
            uint sum_81 = r2_4 + op_57;
            ctx.N = ((int)sum_81) < 0;
            ctx.Z = (sum_81 == 0);
            ctx.C = sum_81 < r2_4;
            ctx.V = (int)((r2_4 ^ sum_81) & (op_57 ^ sum_81)) < 0;
            ctx.R2 = sum_81;
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB360u, true);
            ctx.R14 = 34453009u;
            PushActiveCall(34453008u);
            Funcs.FUN_020DB360(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34453008u)) return;
        }
        L11:
        uint pc_32;
        // The pop repeats while the popped PC is L11's own resume address, each pass consuming
        // another 16-byte frame; resume addresses for L1 and L6 leave the loop by goto.
        do {
        Cycles += 1+LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB600u, 1, true);
        uint __sp_97 = ctx.R13;
        uint __sp_stack_179 = __sp_97;
        ctx.R3 = Read32(__sp_stack_179);
        ctx.R4 = Read32(__sp_stack_179+4u);
        ctx.R5 = Read32(__sp_stack_179+8u);
        pc_32 = Read32(__sp_stack_179+12u);
        Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp_stack_179, 4, false);
        ctx.R13 = __sp_97 + 16u;
        Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pc_32, (pc_32&1)!=0);
        // An ordinary return skips the jump handling and goes to L12.
        if ((pc_32 & 0xFFFFFFFEu) == lr_148) goto L12;
        switch (pc_32 & 0xFFFFFFFEu) { case 34452890u: goto L1;
                case 34452946u: goto L6; } } while ((pc_32 & 0xFFFFFFFEu) == 34453008u);
        // Any other PC inside this routine's 158-byte window throws JumpError; outside it,
        // IndirectJump runs the target and TailJump gets the current LR and the entry return
        // address.
        if ((pc_32 & 0xFFFFFFFEu) - 34452870u < 158u) throw JumpError("FUN_020DB584", 34453008u, pc_32); uint __lr_194 = ctx.R14; IndirectJump(ctx, pc_32); TailJump(ctx, __lr_194, lr_148);
        // Reached both on a plain return and after TailJump, so the Thumb bit follows pc_32 in
        // either case.
        L12:
        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((pc_32 & 1u) << 5), 0xFF);
    }
}
}
}

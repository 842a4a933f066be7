/*
 * Runs a Thumb routine against the register set in ctx. It saves R1–R7 and the return address on
 * the emulated stack, calls FUN_0205C7B4 with 1, and branches on signed bytes in the block at
 * 35256332 and on results from helper calls. Many paths then write a status halfword at R4+2 and
 * pass a constant word in R0 to FUN_0203C0D8, before calling FUN_0205C7B4 with 0 and returning 0
 * in R0. Each RecompCase label is a call's resume point or a branch target, so a pending resume at
 * entry or an unwind after a call can continue from the matching label. Scheduler.Cycles is
 * charged for fetches, literal loads and jumps. The stack slots that held R1–R3 also serve as
 * locals passed by address to helpers, so R1–R3 are restored from whatever those locals hold.
 */
using System;
using System.Runtime.CompilerServices;
using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Reads R13 and R14 on entry, restores R4–R7 and SP before leaving, and always leaves 0 in
        /// R0 on the normal exit. The labels below share one frame, so any label reached by resume
        /// or by the final switch expects R4, R7 and the stack frame to be already set up.
        /// </summary>
        public static void FUN_02049F34(RecompContext ctx) {
            Recomp.NoteEntry(33857332);
            // Bit 0 of the return address is cleared so the exit comparison ignores the Thumb
            // marker; for example an LR of 5 becomes 4.
            uint return_target = ctx.R14 & ~1u;
RecompCase_0000:
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33857340)) goto RecompCase_0001;
                if (Recomp.TakePendingResume(33857348)) goto RecompCase_0002;
                if (Recomp.TakePendingResume(33857364)) goto RecompCase_0003;
                if (Recomp.TakePendingResume(33857372)) goto RecompCase_0004;
                if (Recomp.TakePendingResume(33857382)) goto RecompCase_0005;
                if (Recomp.TakePendingResume(33857388)) goto RecompCase_0006;
                if (Recomp.TakePendingResume(33857392)) goto RecompCase_0007;
                if (Recomp.TakePendingResume(33857404)) goto RecompCase_0008;
                if (Recomp.TakePendingResume(33857414)) goto RecompCase_0009;
                if (Recomp.TakePendingResume(33857422)) goto RecompCase_0010;
                if (Recomp.TakePendingResume(33857430)) goto RecompCase_0011;
                if (Recomp.TakePendingResume(33857438)) goto RecompCase_0012;
                if (Recomp.TakePendingResume(33857440)) goto RecompCase_0013;
                if (Recomp.TakePendingResume(33857444)) goto RecompCase_0014;
                if (Recomp.TakePendingResume(33857458)) goto RecompCase_0015;
                if (Recomp.TakePendingResume(33857468)) goto RecompCase_0016;
                if (Recomp.TakePendingResume(33857480)) goto RecompCase_0017;
                if (Recomp.TakePendingResume(33857490)) goto RecompCase_0018;
                if (Recomp.TakePendingResume(33857494)) goto RecompCase_0019;
                if (Recomp.TakePendingResume(33857502)) goto RecompCase_0020;
                if (Recomp.TakePendingResume(33857510)) goto RecompCase_0021;
                if (Recomp.TakePendingResume(33857516)) goto RecompCase_0022;
                if (Recomp.TakePendingResume(33857520)) goto RecompCase_0023;
                if (Recomp.TakePendingResume(33857530)) goto RecompCase_0024;
                if (Recomp.TakePendingResume(33857534)) goto RecompCase_0025;
                if (Recomp.TakePendingResume(33857544)) goto RecompCase_0026;
                if (Recomp.TakePendingResume(33857550)) goto RecompCase_0027;
                if (Recomp.TakePendingResume(33857558)) goto RecompCase_0028;
                if (Recomp.TakePendingResume(33857564)) goto RecompCase_0029;
                if (Recomp.TakePendingResume(33857570)) goto RecompCase_0030;
                if (Recomp.TakePendingResume(33857578)) goto RecompCase_0031;
                if (Recomp.TakePendingResume(33857586)) goto RecompCase_0032;
                if (Recomp.TakePendingResume(33857612)) goto RecompCase_0033;
                if (Recomp.TakePendingResume(33857624)) goto RecompCase_0034;
                if (Recomp.TakePendingResume(33857642)) goto RecompCase_0035;
                if (Recomp.TakePendingResume(33857650)) goto RecompCase_0036;
                if (Recomp.TakePendingResume(33857664)) goto RecompCase_0037;
                if (Recomp.TakePendingResume(33857696)) goto RecompCase_0038;
                if (Recomp.TakePendingResume(33857704)) goto RecompCase_0039;
                if (Recomp.TakePendingResume(33857710)) goto RecompCase_0040;
                if (Recomp.TakePendingResume(33857714)) goto RecompCase_0041;
                if (Recomp.TakePendingResume(33857722)) goto RecompCase_0042;
                if (Recomp.TakePendingResume(33857728)) goto RecompCase_0043;
                if (Recomp.TakePendingResume(33857740)) goto RecompCase_0044;
                if (Recomp.TakePendingResume(33857750)) goto RecompCase_0045;
                if (Recomp.TakePendingResume(33857760)) goto RecompCase_0046;
                if (Recomp.TakePendingResume(33857766)) goto RecompCase_0047;
                if (Recomp.TakePendingResume(33857770)) goto RecompCase_0048;
                if (Recomp.TakePendingResume(33857780)) goto RecompCase_0049;
                if (Recomp.TakePendingResume(33857794)) goto RecompCase_0050;
                if (Recomp.TakePendingResume(33857802)) goto RecompCase_0051;
                if (Recomp.TakePendingResume(33857842)) goto RecompCase_0052;
                if (Recomp.TakePendingResume(33857846)) goto RecompCase_0053;
                if (Recomp.TakePendingResume(33857850)) goto RecompCase_0054;
                if (Recomp.TakePendingResume(33857856)) goto RecompCase_0055;
            }
            // Charges the fetch of the first block and, if the cycle count has reached the next
            // scheduled event, lets events run before any stack or register change.
            Scheduler.Cycles += CPUTiming.FetchCycles(33857312u, 4, true);
            Recomp.NoteBlock(ctx, 33857332);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33857332);
            uint sp_2 = ctx.R13;
            // Frame layout after the 32-byte drop: [SP]=R1, [SP+4]=R2, [SP+8]=R3,
            // [SP+12..24]=R4–R7, [SP+28]=LR. The epilogue pops the same eight words in the same
            // order.
            uint sp_3 = sp_2 - 32u;
            Memory.Write32(sp_3, ctx.R1);
            Memory.Write32(sp_3 + 4, ctx.R2);
            Memory.Write32(sp_3 + 8, ctx.R3);
            Memory.Write32(sp_3 + 12, ctx.R4);
            Memory.Write32(sp_3 + 16, ctx.R5);
            Memory.Write32(sp_3 + 20, ctx.R6);
            Memory.Write32(sp_3 + 24, ctx.R7);
            Memory.Write32(sp_3 + 28, ctx.R14);
            // Subtracts the saving for sequential stores, because the eight writes above would
            // otherwise each be charged as a separate access.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_3, 8, true);
            // SP is lowered only after all eight stores, so every store uses the precomputed sp_3
            // rather than a moving SP.
            ctx.R13 = sp_2 - 32u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857860u);
            // R4 holds the base of the status halfword at R4+2, which is written on many exit
            // paths. The code keeps using R4 after calls, relying on R4–R7 being callee-saved as
            // AAPCS requires.
            ctx.R4 = 34590188;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            // R14 gets the resume address plus one, with bit 0 marking Thumb. The same call-site
            // address goes to PushActiveCall and to TryResumeAt below, so an unwind can be matched
            // to this exact call.
            ctx.R14 = 33857341;
            Recomp.PushActiveCall(33857340);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this call site is not accepted for resuming, the
            // method returns at once and leaves its frame as it is. Otherwise execution falls into
            // the next label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857340)) return;
RecompCase_0001:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857312u, 2, true) + CPUTiming.FetchCycles(33857344u, 2, true);
            // R0=1 is the argument to FUN_0205C7B4. R6 also gets 1 and keeps it as the status
            // value stored at R4+2 on several failure exits further down.
            ctx.R0 = 1;
            uint r0_1 = 1u;
            ctx.N = (int)r0_1 < 0;
            ctx.Z = r0_1 == 0;
            ctx.R6 = r0_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33857349;
            Recomp.PushActiveCall(33857348);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857348)) return;
RecompCase_0002:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857344u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857864u);
            // R7 holds the base of a byte block. Offsets 2, 3, 4 and 6 are read from it as signed
            // bytes, and offset 4 can be written later.
            ctx.R7 = 35256332;
            ctx.R0 = 3;
            // The sbyte cast sign-extends, so a stored 0xFF becomes 0xFFFFFFFF (-1). It then
            // compares unequal to 2 and takes the early-exit path.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R0);
            uint r1_2 = ctx.R0;
            uint r2_1 = 2u;
            uint sub_4 = r1_2 - r2_1;
            ctx.N = (int)sub_4 < 0;
            ctx.Z = sub_4 == 0;
            ctx.C = r1_2 >= r2_1;
            ctx.V = (int)((r1_2 ^ r2_1) & (r1_2 ^ sub_4)) < 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857868u);
            // The constant is loaded before the branch so that both outcomes carry it in R0. Case
            // 3 passes it to FUN_0203C0D8 directly, and the other path hands it to the shared call
            // at RecompCase_0053.
            ctx.R0 = 1225463758;
            // Only a byte value of exactly 2 continues. Any other value, including negative ones,
            // stores R6 (1) as status and leaves through RecompCase_0053.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33857364u, true);
 goto RecompCase_0003;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33857344u, 2, true);
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(33857846u, true);
 goto RecompCase_0053;
RecompCase_0003:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857344u, 4, true);
            // R5=0 both clears the status halfword and becomes the starting index of the search
            // loop in RecompCase_0009–0013.
            uint r0_3 = 0u;
            ctx.N = (int)r0_3 < 0;
            ctx.Z = r0_3 == 0;
            ctx.R5 = r0_3;
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33857373;
            Recomp.PushActiveCall(33857372);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857372)) return;
RecompCase_0004:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857344u, 2, true) + CPUTiming.FetchCycles(33857376u, 2, true);
            ctx.R0 = 6;
            // The signed byte at offset 6 picks the branch. Nonzero goes through the helper
            // sequence at RecompCase_0005, and zero goes to the offset-2 test at RecompCase_0036.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R0);
            uint r1_12 = ctx.R0;
            uint r2_6 = 0u;
            uint sub_25 = r1_12 - r2_6;
            ctx.N = (int)sub_25 < 0;
            ctx.Z = sub_25 == 0;
            ctx.C = r1_12 >= r2_6;
            ctx.V = (int)((r1_12 ^ r2_6) & (r1_12 ^ sub_25)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33857382u, true);
 goto RecompCase_0005;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33857376u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33857650u, true);
 goto RecompCase_0036;
RecompCase_0005:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857376u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857872u);
            ctx.R0 = 1343235727;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33857389;
            Recomp.PushActiveCall(33857388);
            // Throughout this routine a constant is passed to FUN_0203C160 and then FUN_0203C2F8
            // is called. A result of 2 from the second call is treated as a reason to stop.
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857388)) return;
RecompCase_0006:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857376u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, true);
            ctx.R14 = 33857393;
            Recomp.PushActiveCall(33857392);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857392)) return;
RecompCase_0007:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857376u, 2, true);
            uint r0_11 = ctx.R0;
            uint r1_11 = 2u;
            uint sub_36 = r0_11 - r1_11;
            // Only Z, C and V are updated here, with N left from earlier. The branch below reads
            // only Z, so a return value of 2 jumps to RecompCase_0035.
            ctx.Z = sub_36 == 0;
            ctx.C = r0_11 >= r1_11;
            ctx.V = (int)((r0_11 ^ r1_11) & (r0_11 ^ sub_36)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33857642u, true);
 goto RecompCase_0035;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33857376u, 4, true);
            // Adding 0 copies R6 (1) into R0 and sets C/V as a Thumb ADDS would. The call
            // therefore receives (1, 6) in R0/R1.
            uint r0_14 = ctx.R6;
            uint r1_14 = 0u;
            uint uadd_43 = r0_14 + r1_14;
            ctx.C = uadd_43 < r0_14;
            ctx.V = (int)((r0_14 ^ uadd_43) & (r1_14 ^ uadd_43)) < 0;
            ctx.R0 = uadd_43;
            uint r1_16 = 6u;
            ctx.N = (int)r1_16 < 0;
            ctx.Z = r1_16 == 0;
            ctx.R1 = r1_16;
            Scheduler.Cycles += CPUTiming.JumpCycles(33801404u, true);
            ctx.R14 = 33857405;
            Recomp.PushActiveCall(33857404);
            Funcs.FUN_0203C4BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857404)) return;
RecompCase_0008:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857376u, 2, true);
            uint r0_17 = ctx.R0;
            uint r1_17 = 0u;
            uint sub_48 = r0_17 - r1_17;
            ctx.N = (int)sub_48 < 0;
            ctx.Z = sub_48 == 0;
            ctx.C = r0_17 >= r1_17;
            ctx.V = (int)((r0_17 ^ r1_17) & (r0_17 ^ sub_48)) < 0;
            // A zero result writes R6 (1) as status and exits. A nonzero result starts the index
            // search.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33857414u, true);
 goto RecompCase_0009;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33857408u, 3, true);
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857876u);
            ctx.R0 = 3189655459;
            Scheduler.Cycles += CPUTiming.JumpCycles(33857846u, true);
 goto RecompCase_0053;
RecompCase_0009:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857408u, 4, true);
            ctx.R0 = 6;
            uint r1_22 = ctx.R0;
            // R6 = 6 - 7 wraps to 0xFFFFFFFF (-1). This is the not-found marker: if the loop finds
            // nothing, R6 keeps -1, which never equals 6 in RecompCase_0014.
            ctx.R6 = r1_22 - 7u;
            // R7 is overwritten with 1 and no longer holds the byte-block base on this path.
            // RecompCase_0032 reloads that base into R0 when it needs it again.
            ctx.R7 = 1;
            // The jump goes to the loop test first, so R5 is checked against 15 before the first
            // call.
            Scheduler.Cycles += CPUTiming.JumpCycles(33857440u, true);
 goto RecompCase_0013;
RecompCase_0010:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857408u, 4, true);
            // This is the loop head, so the event check runs on every iteration of the search.
            Recomp.NoteBlock(ctx, 33857422);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33857422);
            // Each iteration calls FUN_0203C4BC(1, R5). The add of 0 only copies R5 into R1 and
            // sets flags.
            ctx.R0 = ctx.R7;
            uint r0_32 = ctx.R5;
            uint r1_25 = 0u;
            uint uadd_56 = r0_32 + r1_25;
            ctx.N = (int)uadd_56 < 0;
            ctx.Z = uadd_56 == 0;
            ctx.C = uadd_56 < r0_32;
            ctx.V = (int)((r0_32 ^ uadd_56) & (r1_25 ^ uadd_56)) < 0;
            ctx.R1 = uadd_56;
            Scheduler.Cycles += CPUTiming.JumpCycles(33801404u, true);
            ctx.R14 = 33857431;
            Recomp.PushActiveCall(33857430);
            Funcs.FUN_0203C4BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857430)) return;
RecompCase_0011:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857408u, 2, true);
            uint r0_34 = ctx.R0;
            ctx.Z = r0_34 == 0;
            // A zero result moves on to the next index. A nonzero result records the current index
            // in R6 and leaves the loop.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33857438u, true);
 goto RecompCase_0012;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33857408u, 2, true);
            ctx.R6 = ctx.R5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33857444u, true);
 goto RecompCase_0014;
RecompCase_0012:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857408u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
RecompCase_0013:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857440u, 2, true);
            // The loop continues while R5 < 15, a signed comparison (N != V). Starting from 0 it
            // tries indices 0 through 14, so it makes at most 15 calls.
            uint r0_38 = ctx.R5;
            uint r1_33 = 15u;
            uint sub_62 = r0_38 - r1_33;
            ctx.N = (int)sub_62 < 0;
            ctx.V = (int)((r0_38 ^ r1_33) & (r0_38 ^ sub_62)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33857422u, true);
 goto RecompCase_0010;
            }
RecompCase_0014:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857440u, 2, true);
            // If the search found index 6, the extra check is skipped. For any other result,
            // including the -1 marker, FUN_0203C4BC(1, 6) is called first; for example a found
            // index of 3 leads to that call.
            uint r0_41 = ctx.R6;
            uint r1_37 = 6u;
            uint sub_66 = r0_41 - r1_37;
            ctx.Z = sub_66 == 0;
            ctx.C = r0_41 >= r1_37;
            ctx.V = (int)((r0_41 ^ r1_37) & (r0_41 ^ sub_66)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33857468u, true);
 goto RecompCase_0016;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33857440u, 5, true);
            ctx.R0 = 1;
            ctx.R1 = 6u;
            uint r0_47 = 1u;
            ctx.N = (int)r0_47 < 0;
            ctx.Z = r0_47 == 0;
            // R5=1 doubles as the status value that RecompCase_0015 stores when the (1, 6) call
            // returns zero.
            ctx.R5 = r0_47;
            Scheduler.Cycles += CPUTiming.JumpCycles(33801404u, true);
            ctx.R14 = 33857459;
            Recomp.PushActiveCall(33857458);
            Funcs.FUN_0203C4BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857458)) return;
RecompCase_0015:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857440u, 2, true);
            uint r0_53 = ctx.R0;
            uint r1_40 = 0u;
            uint sub_71 = r0_53 - r1_40;
            ctx.N = (int)sub_71 < 0;
            ctx.Z = sub_71 == 0;
            ctx.C = r0_53 >= r1_40;
            ctx.V = (int)((r0_53 ^ r1_40) & (r0_53 ^ sub_71)) < 0;
            // Nonzero continues to RecompCase_0016. Zero writes status 1 and exits with the
            // constant below.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33857468u, true);
 goto RecompCase_0016;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33857440u, 3, true);
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857880u);
            ctx.R0 = 544920064;
            Scheduler.Cycles += CPUTiming.JumpCycles(33857846u, true);
 goto RecompCase_0053;
RecompCase_0016:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857440u, 2, true) + CPUTiming.FetchCycles(33857472u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857884u);
            // The constant is stored into the stack slot at SP+8, which held the saved R3, and
            // R0/R6 get that slot's address. FUN_02076268 and then FUN_02076408 are both called
            // with the same pointer.
            ctx.R5 = 35269008;
            ctx.R6 = ctx.R13 + 8u;
            uint r0_60 = ctx.R6;
            uint r1_43 = 0u;
            uint uadd_74 = r0_60 + r1_43;
            ctx.N = (int)uadd_74 < 0;
            ctx.Z = uadd_74 == 0;
            ctx.C = uadd_74 < r0_60;
            ctx.V = (int)((r0_60 ^ uadd_74) & (r1_43 ^ uadd_74)) < 0;
            ctx.R0 = uadd_74;
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(34038376u, true);
            ctx.R14 = 33857481;
            Recomp.PushActiveCall(33857480);
            Funcs.FUN_02076268(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857480)) return;
RecompCase_0017:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857472u, 2, true);
            uint r0_63 = ctx.R0;
            uint r1_46 = 0u;
            uint sub_79 = r0_63 - r1_46;
            ctx.Z = sub_79 == 0;
            ctx.C = r0_63 >= r1_46;
            ctx.V = (int)((r0_63 ^ r1_46) & (r0_63 ^ sub_79)) < 0;
            // RecompCase_0020 is reached only when FUN_02076268 returns 0 and FUN_02076408 also
            // returns 0. A nonzero result from either leads to the status-1 exit at
            // RecompCase_0019.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33857494u, true);
 goto RecompCase_0019;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33857472u, 3, true);
            uint r0_65 = ctx.R6;
            uint r1_48 = 0u;
            uint uadd_77 = r0_65 + r1_48;
            ctx.N = (int)uadd_77 < 0;
            ctx.Z = uadd_77 == 0;
            ctx.C = uadd_77 < r0_65;
            ctx.V = (int)((r0_65 ^ uadd_77) & (r1_48 ^ uadd_77)) < 0;
            ctx.R0 = uadd_77;
            Scheduler.Cycles += CPUTiming.JumpCycles(34038792u, true);
            ctx.R14 = 33857491;
            Recomp.PushActiveCall(33857490);
            Funcs.FUN_02076408(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857490)) return;
RecompCase_0018:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857472u, 2, true);
            uint r0_68 = ctx.R0;
            uint r1_51 = 0u;
            uint sub_84 = r0_68 - r1_51;
            ctx.Z = sub_84 == 0;
            ctx.C = r0_68 >= r1_51;
            ctx.V = (int)((r0_68 ^ r1_51) & (r0_68 ^ sub_84)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33857502u, true);
 goto RecompCase_0020;
            }
RecompCase_0019:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857472u, 4, true);
            uint r0_70 = 1u;
            ctx.N = (int)r0_70 < 0;
            ctx.Z = r0_70 == 0;
            ctx.R0 = r0_70;
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857888u);
            ctx.R0 = 3795068150;
            Scheduler.Cycles += CPUTiming.JumpCycles(33857846u, true);
 goto RecompCase_0053;
RecompCase_0020:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857472u, 1, true) + CPUTiming.FetchCycles(33857504u, 3, true);
            // R1 takes R5 as set in RecompCase_0016 (the constant also stored at SP+8), because R5
            // survives the two calls made in between.
            ctx.R0 = 13;
            uint r0_76 = ctx.R5;
            uint r1_58 = 0u;
            uint uadd_89 = r0_76 + r1_58;
            ctx.N = (int)uadd_89 < 0;
            ctx.Z = uadd_89 == 0;
            ctx.C = uadd_89 < r0_76;
            ctx.V = (int)((r0_76 ^ uadd_89) & (r1_58 ^ uadd_89)) < 0;
            ctx.R1 = uadd_89;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
            ctx.R14 = 33857511;
            Recomp.PushActiveCall(33857510);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857510)) return;
RecompCase_0021:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857504u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857892u);
            ctx.R0 = 1467867798;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33857517;
            Recomp.PushActiveCall(33857516);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857516)) return;
RecompCase_0022:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857504u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, true);
            ctx.R14 = 33857521;
            Recomp.PushActiveCall(33857520);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857520)) return;
RecompCase_0023:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857504u, 2, true);
            uint r0_90 = ctx.R0;
            uint r1_63 = 2u;
            uint sub_103 = r0_90 - r1_63;
            ctx.N = (int)sub_103 < 0;
            ctx.Z = sub_103 == 0;
            ctx.C = r0_90 >= r1_63;
            ctx.V = (int)((r0_90 ^ r1_63) & (r0_90 ^ sub_103)) < 0;
            // Two rounds of FUN_0203C160/FUN_0203C2F8 are run here and in RecompCase_0024–0025,
            // and each one stops through RecompCase_0035 if the second call returns 2.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33857642u, true);
 goto RecompCase_0035;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33857504u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857896u);
            ctx.R0 = 3463754540;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33857531;
            Recomp.PushActiveCall(33857530);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857530)) return;
RecompCase_0024:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857504u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, true);
            ctx.R14 = 33857535;
            Recomp.PushActiveCall(33857534);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857534)) return;
RecompCase_0025:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857504u, 1, true) + CPUTiming.FetchCycles(33857536u, 1, true);
            uint r0_97 = ctx.R0;
            uint r1_68 = 2u;
            uint sub_108 = r0_97 - r1_68;
            ctx.N = (int)sub_108 < 0;
            ctx.Z = sub_108 == 0;
            ctx.C = r0_97 >= r1_68;
            ctx.V = (int)((r0_97 ^ r1_68) & (r0_97 ^ sub_108)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33857642u, true);
 goto RecompCase_0035;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33857536u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857900u);
            ctx.R0 = 3111355322;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33857545;
            Recomp.PushActiveCall(33857544);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857544)) return;
RecompCase_0026:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857536u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857904u);
            // The word 34593713, loaded from the literal at 33857904, is passed to FUN_0203CDF8.
            ctx.R0 = 34593713;
            Scheduler.Cycles += CPUTiming.JumpCycles(33803768u, true);
            ctx.R14 = 33857551;
            Recomp.PushActiveCall(33857550);
            Funcs.FUN_0203CDF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857550)) return;
RecompCase_0027:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857536u, 4, true);
            // R5=1 is kept as the status written in RecompCase_0030 and as the byte offset used in
            // RecompCase_0034.
            ctx.R0 = 1;
            uint r0_112 = 1u;
            ctx.N = (int)r0_112 < 0;
            ctx.Z = r0_112 == 0;
            ctx.R5 = r0_112;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33857559;
            Recomp.PushActiveCall(33857558);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857558)) return;
RecompCase_0028:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857536u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857908u);
            ctx.R0 = 701275691;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33857565;
            Recomp.PushActiveCall(33857564);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857564)) return;
RecompCase_0029:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857536u, 2, true) + CPUTiming.FetchCycles(33857568u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857912u);
            ctx.R0 = 1590406845;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33857571;
            Recomp.PushActiveCall(33857570);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857570)) return;
RecompCase_0030:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857568u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857916u);
            ctx.R0 = 205145562;
            // The status halfword is set to R5 (1) before the third FUN_0203C0D8 call. This is the
            // only write to R4+2 on this path.
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33857579;
            Recomp.PushActiveCall(33857578);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857578)) return;
RecompCase_0031:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857568u, 4, true);
            // FUN_0205E93C is called with R0=6 and R1=1.
            ctx.R0 = 6;
            uint r1_74 = 1u;
            ctx.N = (int)r1_74 < 0;
            ctx.Z = r1_74 == 0;
            ctx.R1 = r1_74;
            Scheduler.Cycles += CPUTiming.JumpCycles(33941820u, true);
            ctx.R14 = 33857587;
            Recomp.PushActiveCall(33857586);
            Funcs.FUN_0205E93C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857586)) return;
RecompCase_0032:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857568u, 7, true) + CPUTiming.FetchCycles(33857600u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857864u);
            // R0 is reloaded with the byte-block base that R7 held at RecompCase_0002. Offsets 1
            // through 6 are cleared to 0 and offset 0 is left alone.
            ctx.R0 = 35256332;
            ctx.R4 = 0u;
            Memory.Write8(ctx.R0 + 1, (byte)ctx.R4);
            Memory.Write8(ctx.R0 + 2, (byte)ctx.R4);
            Memory.Write8(ctx.R0 + 3, (byte)ctx.R4);
            Memory.Write8(ctx.R0 + 4, (byte)ctx.R4);
            Memory.Write8(ctx.R0 + 5, (byte)ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857920u);
            ctx.R6 = 35256280;
            Memory.Write8(ctx.R0 + 6, (byte)ctx.R4);
            // The halfword at 35256280 is passed with 3 to FUN_020185E8, and the result replaces
            // it in RecompCase_0033. The halfword at 35256282 is treated the same way in the next
            // step.
            ctx.R0 = Loads.Halfword(ctx.R6);
            uint r1_83 = 3u;
            ctx.N = (int)r1_83 < 0;
            ctx.Z = r1_83 == 0;
            ctx.R1 = r1_83;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 33857613;
            Recomp.PushActiveCall(33857612);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857612)) return;
RecompCase_0033:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857600u, 6, true);
            // Write16 keeps only the low 16 bits of the returned R0, so a result of 0x12345 would
            // be stored as 0x2345.
            Memory.Write16(ctx.R6, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857924u);
            ctx.R6 = 35256282;
            uint r1_91 = 3u;
            ctx.N = (int)r1_91 < 0;
            ctx.Z = r1_91 == 0;
            ctx.R1 = r1_91;
            ctx.R0 = Loads.Halfword(ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 33857625;
            Recomp.PushActiveCall(33857624);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857624)) return;
RecompCase_0034:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857600u, 4, true) + CPUTiming.FetchCycles(33857632u, 5, true);
            Memory.Write16(ctx.R6, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857928u);
            ctx.R1 = 35256270;
            ctx.R0 = 2;
            // Trace with R5=1: byte 2 is cleared, read back and stored into byte 1, then the byte
            // at R1+R5 (byte 1) is stored into byte 0. With plain memory, all three bytes end as
            // 0.
            Memory.Write8(ctx.R1 + 2, (byte)ctx.R4);
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            Memory.Write8(ctx.R1 + 1, (byte)ctx.R0);
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R5);
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            // This path jumps past RecompCase_0053 because FUN_0203C0D8 already ran in
            // RecompCase_0028–0030. It goes straight to the closing FUN_0205C7B4(0) call.
            Scheduler.Cycles += CPUTiming.JumpCycles(33857850u, true);
 goto RecompCase_0054;
RecompCase_0035:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857632u, 4, true);
            uint r0_131 = 1u;
            ctx.N = (int)r0_131 < 0;
            ctx.Z = r0_131 == 0;
            ctx.R0 = r0_131;
            // RecompCase_0035 is the shared exit for a result of 2 from FUN_0203C2F8. It writes
            // status 1 and a constant for FUN_0203C0D8.
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857932u);
            ctx.R0 = 3373889333;
            Scheduler.Cycles += CPUTiming.JumpCycles(33857846u, true);
 goto RecompCase_0053;
RecompCase_0036:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857632u, 4, true);
            ctx.R0 = 2;
            // When offset 2 of the byte block is zero, the code goes on to the table comparison.
            // When it is nonzero, it writes R6 (1 on this path) as status and exits.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R0);
            uint r1_135 = ctx.R0;
            uint r2_5 = 0u;
            uint sub_24 = r1_135 - r2_5;
            ctx.N = (int)sub_24 < 0;
            ctx.Z = sub_24 == 0;
            ctx.C = r1_135 >= r2_5;
            ctx.V = (int)((r1_135 ^ r2_5) & (r1_135 ^ sub_24)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33857664u, true);
 goto RecompCase_0037;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33857632u, 3, true);
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857936u);
            ctx.R0 = 2067625292;
            Scheduler.Cycles += CPUTiming.JumpCycles(33857846u, true);
 goto RecompCase_0053;
RecompCase_0037:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857664u, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857928u);
            ctx.R1 = 35256270;
            ctx.R0 = 2;
            // The signed byte at 35256272 is scaled by 4 to index a table at 34591794, and the
            // signed halfword at that entry is read. For example index 3 reads 34591806, and index
            // -1 (byte 0xFF) wraps to 34591790.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857940u);
            ctx.R0 = 34591794;
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857920u);
            ctx.R0 = 35256280;
            // The halfword at 35256282 is read zero-extended, so it lies in 0–65535, while the
            // table value is sign-extended. The comparison below is signed 32-bit.
            ctx.R0 = Loads.Halfword(ctx.R0 + 2);
            uint r1_19 = ctx.R1;
            uint r2_10 = ctx.R0;
            uint sub_42 = r1_19 - r2_10;
            ctx.N = (int)sub_42 < 0;
            ctx.Z = sub_42 == 0;
            ctx.C = r1_19 >= r2_10;
            ctx.V = (int)((r1_19 ^ r2_10) & (r1_19 ^ sub_42)) < 0;
            // The branch is taken only if the table value is greater than the stored halfword (!Z
            // && N==V). For example 100 vs 40 goes to RecompCase_0039, while -1 vs 5 falls
            // through.
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33857704u, true);
 goto RecompCase_0039;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33857664u, 5, true);
            ctx.R0 = 4;
            // R1 is set to R4 before the branch so that RecompCase_0038's write at R1+2 lands on
            // the status halfword. The byte at R7+4 is set to R6 (1) unless it already holds 2.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R0);
            ctx.R1 = ctx.R4;
            uint r1_23 = ctx.R0;
            uint r2_15 = 2u;
            uint sub_49 = r1_23 - r2_15;
            ctx.Z = sub_49 == 0;
            ctx.C = r1_23 >= r2_15;
            ctx.V = (int)((r1_23 ^ r2_15) & (r1_23 ^ sub_49)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33857696u, true);
 goto RecompCase_0038;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33857664u, 1, true);
            Memory.Write8(ctx.R7 + 4, (byte)ctx.R6);
RecompCase_0038:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857696u, 4, true);
            uint r0_151 = 1u;
            ctx.N = (int)r0_151 < 0;
            ctx.Z = r0_151 == 0;
            ctx.R0 = r0_151;
            Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857944u);
            ctx.R0 = 2802153186;
            Scheduler.Cycles += CPUTiming.JumpCycles(33857846u, true);
 goto RecompCase_0053;
RecompCase_0039:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857696u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857948u);
            ctx.R0 = 3489810036;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33857711;
            Recomp.PushActiveCall(33857710);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857710)) return;
RecompCase_0040:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857696u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, true);
            ctx.R14 = 33857715;
            Recomp.PushActiveCall(33857714);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857714)) return;
RecompCase_0041:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857696u, 2, true);
            uint r0_148 = ctx.R0;
            uint r1_38 = 2u;
            uint sub_57 = r0_148 - r1_38;
            ctx.N = (int)sub_57 < 0;
            ctx.Z = sub_57 == 0;
            ctx.C = r0_148 >= r1_38;
            ctx.V = (int)((r0_148 ^ r1_38) & (r0_148 ^ sub_57)) < 0;
            // A result other than 2 continues to RecompCase_0042. A result of 2 exits with a
            // constant but leaves the status halfword as it was.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33857722u, true);
 goto RecompCase_0042;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33857696u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857952u);
            ctx.R0 = 962716481;
            Scheduler.Cycles += CPUTiming.JumpCycles(33857846u, true);
 goto RecompCase_0053;
RecompCase_0042:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857696u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857956u);
            ctx.R0 = 1315361751;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33857729;
            Recomp.PushActiveCall(33857728);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857728)) return;
RecompCase_0043:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857728u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857960u);
            // FUN_02075CCC gets 285, the address of the stack slot at SP, R5, and the address of
            // the slot at SP+4. These are the saved-R1 and saved-R2 slots, and the byte at SP read
            // in RecompCase_0045 comes from the first of them.
            ctx.R0 = 285;
            ctx.R1 = ctx.R13;
            uint r0_156 = ctx.R5;
            uint r1_42 = 0u;
            uint uadd_64 = r0_156 + r1_42;
            ctx.N = (int)uadd_64 < 0;
            ctx.Z = uadd_64 == 0;
            ctx.C = uadd_64 < r0_156;
            ctx.V = (int)((r0_156 ^ uadd_64) & (r1_42 ^ uadd_64)) < 0;
            ctx.R2 = uadd_64;
            ctx.R3 = ctx.R13 + 4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036940u, true);
            ctx.R14 = 33857741;
            Recomp.PushActiveCall(33857740);
            Funcs.FUN_02075CCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857740)) return;
RecompCase_0044:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857728u, 2, true);
            uint r0_157 = ctx.R0;
            uint r1_158 = 0u;
            uint sub_158 = r0_157 - r1_158;
            ctx.N = (int)sub_158 < 0;
            ctx.Z = sub_158 == 0;
            ctx.C = r0_157 >= r1_158;
            ctx.V = (int)((r0_157 ^ r1_158) & (r0_157 ^ sub_158)) < 0;
            // A zero result stores R6 as status and exits. A nonzero result goes on to use the
            // byte at SP.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33857750u, true);
 goto RecompCase_0045;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33857728u, 3, true);
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857964u);
            ctx.R0 = 2691216123;
            Scheduler.Cycles += CPUTiming.JumpCycles(33857846u, true);
 goto RecompCase_0053;
RecompCase_0045:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857728u, 5, true);
            uint r0_159 = ctx.R5;
            uint r1_45 = 0u;
            uint uadd_68 = r0_159 + r1_45;
            ctx.N = (int)uadd_68 < 0;
            ctx.Z = uadd_68 == 0;
            ctx.C = uadd_68 < r0_159;
            ctx.V = (int)((r0_159 ^ uadd_68) & (r1_45 ^ uadd_68)) < 0;
            ctx.R0 = uadd_68;
            // R0 takes the old R5 first, then R5 becomes SP so the byte local can be reread after
            // later calls. Memory.Read8 here is not sign-extended, unlike the sbyte reads above.
            ctx.R5 = ctx.R13;
            ctx.R1 = Memory.Read8(ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(33708648u, true);
            ctx.R14 = 33857761;
            Recomp.PushActiveCall(33857760);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857760)) return;
RecompCase_0046:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857760u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857968u);
            ctx.R0 = 819441514;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33857767;
            Recomp.PushActiveCall(33857766);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857766)) return;
RecompCase_0047:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857760u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, true);
            ctx.R14 = 33857771;
            Recomp.PushActiveCall(33857770);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857770)) return;
RecompCase_0048:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857760u, 2, true);
            uint r0_160 = ctx.R0;
            uint r1_47 = 2u;
            uint sub_75 = r0_160 - r1_47;
            ctx.N = (int)sub_75 < 0;
            ctx.Z = sub_75 == 0;
            ctx.C = r0_160 >= r1_47;
            ctx.V = (int)((r0_160 ^ r1_47) & (r0_160 ^ sub_75)) < 0;
            // The same stop-on-2 test as earlier. A result of 2 writes R6 as status and exits;
            // anything else continues to RecompCase_0049.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33857780u, true);
 goto RecompCase_0049;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33857760u, 3, true);
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857972u);
            ctx.R0 = 655824409;
            Scheduler.Cycles += CPUTiming.JumpCycles(33857846u, true);
 goto RecompCase_0053;
RecompCase_0049:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857760u, 6, true) + CPUTiming.FetchCycles(33857792u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857920u);
            ctx.R1 = 35256280;
            // FUN_02025A68 gets R6 and the stored halfword plus the byte at SP; for example 40 + 7
            // = 47 in R1.
            ctx.R0 = ctx.R6;
            ctx.R2 = Loads.Halfword(ctx.R1 + 2);
            ctx.R1 = Memory.Read8(ctx.R5);
            uint r0_163 = ctx.R2;
            uint r1_164 = ctx.R1;
            uint uadd_75 = r0_163 + r1_164;
            ctx.N = (int)uadd_75 < 0;
            ctx.Z = uadd_75 == 0;
            ctx.C = uadd_75 < r0_163;
            ctx.V = (int)((r0_163 ^ uadd_75) & (r1_164 ^ uadd_75)) < 0;
            ctx.R1 = uadd_75;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708648u, true);
            ctx.R14 = 33857795;
            Recomp.PushActiveCall(33857794);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857794)) return;
RecompCase_0050:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857792u, 4, true);
            // The byte is reread from SP because R1 was consumed by the previous call. It is then
            // passed with 285 to FUN_02075C50.
            ctx.R1 = Memory.Read8(ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857960u);
            ctx.R0 = 285;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036816u, true);
            ctx.R14 = 33857803;
            Recomp.PushActiveCall(33857802);
            Funcs.FUN_02075C50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857802)) return;
RecompCase_0051:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857792u, 11, true) + CPUTiming.FetchCycles(33857824u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857920u);
            ctx.R0 = 35256280;
            ctx.R1 = Loads.Halfword(ctx.R0 + 2);
            // The stored halfword is increased by the byte at SP; for example 40 + 7 writes 47.
            // Only 16 bits are stored, so 65535 + 1 wraps to 0.
            ctx.R0 = Memory.Read8(ctx.R5);
            ctx.R1 = ctx.R1 + ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857920u);
            ctx.R0 = 35256280;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857928u);
            ctx.R1 = 35256270;
            ctx.R0 = 2;
            // This repeats the RecompCase_0037 comparison with the updated halfword. If the table
            // value is still greater, it goes to RecompCase_0052. Otherwise the byte at R7+4 is
            // set to R6 along with the status.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857940u);
            ctx.R0 = 34591794;
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857920u);
            ctx.R0 = 35256280;
            ctx.R0 = Loads.Halfword(ctx.R0 + 2);
            uint r1_56 = ctx.R1;
            uint r2_20 = ctx.R0;
            uint sub_90 = r1_56 - r2_20;
            ctx.N = (int)sub_90 < 0;
            ctx.Z = sub_90 == 0;
            ctx.C = r1_56 >= r2_20;
            ctx.V = (int)((r1_56 ^ r2_20) & (r1_56 ^ sub_90)) < 0;
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33857842u, true);
 goto RecompCase_0052;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33857824u, 4, true);
            Memory.Write8(ctx.R7 + 4, (byte)ctx.R6);
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857976u);
            ctx.R0 = 2503152736;
            Scheduler.Cycles += CPUTiming.JumpCycles(33857846u, true);
 goto RecompCase_0053;
RecompCase_0052:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857824u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33857980u);
            // RecompCase_0052 writes the status and falls directly into RecompCase_0053 without a
            // jump.
            ctx.R0 = 1204854780;
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R6);
RecompCase_0053:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857824u, 2, true);
            // RecompCase_0053 is the shared exit call. R0 holds whichever constant the arriving
            // path loaded, so each outcome passes FUN_0203C0D8 a different word.
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33857851;
            Recomp.PushActiveCall(33857850);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857850)) return;
RecompCase_0054:
            Scheduler.Cycles += CPUTiming.FetchCycles(33857824u, 3, true);
            // FUN_0205C7B4 is called with 0 here, after being called with 1 at RecompCase_0001 and
            // on the path through RecompCase_0027.
            uint r0_175 = 0u;
            ctx.N = (int)r0_175 < 0;
            ctx.Z = r0_175 == 0;
            ctx.R0 = r0_175;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33857857;
            Recomp.PushActiveCall(33857856);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33857856)) return;
RecompCase_0055:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33857856u, 2, true);
            // The routine's result is 0 on this exit, whichever path led here.
            uint r0_176 = 0u;
            ctx.N = (int)r0_176 < 0;
            ctx.Z = r0_176 == 0;
            ctx.R0 = r0_176;
            uint sp_24 = ctx.R13;
            uint sp_25 = sp_24;
            // R1–R3 are restored from the slots used as locals, so they may hold values written by
            // helpers rather than their entry values. R4–R7 come back unchanged.
            ctx.R1 = Memory.Read32(sp_25);
            ctx.R2 = Memory.Read32(sp_25 + 4);
            ctx.R3 = Memory.Read32(sp_25 + 8);
            ctx.R4 = Memory.Read32(sp_25 + 12);
            ctx.R5 = Memory.Read32(sp_25 + 16);
            ctx.R6 = Memory.Read32(sp_25 + 20);
            ctx.R7 = Memory.Read32(sp_25 + 24);
            // The popped PC is kept in a local and not stored into ctx. Bit 0 of it carries the
            // Thumb state.
            uint r15_120 = Memory.Read32(sp_25 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_25, 8, false);
            ctx.R13 = sp_24 + 32;
            // The popped address sets both the jump cost and, through bit 0, whether the jump is
            // charged as Thumb.
            Scheduler.Cycles += CPUTiming.JumpCycles(r15_120, (r15_120 & 1) != 0);
            // A normal return is when the popped address equals the entry LR with bit 0 ignored.
            // In that case no dispatch is needed and only the CPSR update below runs.
            if ((r15_120 & ~1u) != return_target) {
                // Popped addresses that are branch targets inside this routine continue at the
                // matching label, using the frame that was just released.
                switch (r15_120 & ~1u) {
                    case 33857364: goto RecompCase_0003;
                    case 33857382: goto RecompCase_0005;
                    case 33857414: goto RecompCase_0009;
                    case 33857422: goto RecompCase_0010;
                    case 33857438: goto RecompCase_0012;
                    case 33857440: goto RecompCase_0013;
                    case 33857444: goto RecompCase_0014;
                    case 33857468: goto RecompCase_0016;
                    case 33857494: goto RecompCase_0019;
                    case 33857502: goto RecompCase_0020;
                    case 33857642: goto RecompCase_0035;
                    case 33857650: goto RecompCase_0036;
                    case 33857664: goto RecompCase_0037;
                    case 33857696: goto RecompCase_0038;
                    case 33857704: goto RecompCase_0039;
                    case 33857722: goto RecompCase_0042;
                    case 33857750: goto RecompCase_0045;
                    case 33857780: goto RecompCase_0049;
                    case 33857842: goto RecompCase_0052;
                    case 33857846: goto RecompCase_0053;
                    case 33857850: goto RecompCase_0054;
                    default: break;
                }
                // The unsigned subtraction makes this a single range test for 33857334 up to
                // 33857983. For example, 33857330 wraps to 4294967292, which is not below 650, so
                // it is treated as an external target instead of raising JumpError.
                if ((r15_120 & ~1u) - 33857334u < 650u) throw Recomp.JumpError("FUN_02049F34", 33857858, r15_120);
                // R14 is saved before IndirectJump, because TailJump needs it together with
                // return_target after the indirect target has run.
                uint r14_12 = ctx.R14;
                Recomp.IndirectJump(ctx, r15_120);
                Recomp.TailJump(ctx, r14_12, return_target);
            }
            // Only the T bit (bit 5) changes, taken from bit 0 of the return address. The other
            // bits come from the current CPSR.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((r15_120 & 1u) << 5), 255);
        }
    }
}

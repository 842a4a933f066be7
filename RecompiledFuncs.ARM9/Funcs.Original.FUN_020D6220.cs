/*
 * Advances a per-object state machine for the object passed in R0, which stays in R4 throughout.
 * After a guard call to FUN_020D7C64, the word at +0x4 selects one of ten handlers through a
 * halfword jump table. The handlers call helpers, set bits in the halfword at +0xac, tick counters
 * at +0xae and +0xb9, fill or copy regions of the object, and often store a new state at +0x4.
 * Every path stores a status word at +0x62c (0, 1, 2 or 4) and then restores R4–R7. Registers,
 * flags and memory live on RecompContext and Memory, cycles are charged to Scheduler, and any call
 * can suspend and later re-enter at the label that follows it.
 */
#pragma warning disable CS0219
#pragma warning disable CS0612

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Expects the object pointer in R0. On the normal exit R4–R7 and SP are restored to their
        /// entry values. R0–R3 and R12 hold whatever the last step or helper left in them, so
        /// callers get no defined result in registers; the outcome is read from +0x4 and +0x62c of
        /// the object.
        /// </summary>
        public static void FUN_020D6220(RecompContext ctx) {
            // Records entry at this function's own address. 34431520 is the decimal form of the
            // hex name in FUN_020D6220, and each address literal below uses the decimal form of a
            // label in the same way.
            Recomp.NoteEntry(34431520);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped return address against it to tell a plain return from a jump to somewhere
            // else.
            uint lr = ctx.R14 & ~1u;
            // When a run was suspended part-way, the pending resume address is matched here and
            // control jumps straight to the label of that address; for example, 34431536 resumes
            // at L_020d6230. The prologue is skipped, so the five pushed words and the 0x1c-byte
            // frame are expected to be in guest memory already.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34431536)) goto L_020d6230;
                if (Recomp.TakePendingResume(34431542)) goto L_020d6236;
                if (Recomp.TakePendingResume(34431598)) goto L_020d626e;
                if (Recomp.TakePendingResume(34431604)) goto L_020d6274;
                if (Recomp.TakePendingResume(34431608)) goto L_020d6278;
                if (Recomp.TakePendingResume(34431616)) goto L_020d6280;
                if (Recomp.TakePendingResume(34431636)) goto L_020d6294;
                if (Recomp.TakePendingResume(34431640)) goto L_020d6298;
                if (Recomp.TakePendingResume(34431644)) goto L_020d629c;
                if (Recomp.TakePendingResume(34431668)) goto L_020d62b4;
                if (Recomp.TakePendingResume(34431686)) goto L_020d62c6;
                if (Recomp.TakePendingResume(34431688)) goto L_020d62c8;
                if (Recomp.TakePendingResume(34431720)) goto L_020d62e8;
                if (Recomp.TakePendingResume(34431746)) goto L_020d6302;
                if (Recomp.TakePendingResume(34431758)) goto L_020d630e;
                if (Recomp.TakePendingResume(34431772)) goto L_020d631c;
                if (Recomp.TakePendingResume(34431786)) goto L_020d632a;
                if (Recomp.TakePendingResume(34431820)) goto L_020d634c;
                if (Recomp.TakePendingResume(34431878)) goto L_020d6386;
                if (Recomp.TakePendingResume(34431896)) goto L_020d6398;
                if (Recomp.TakePendingResume(34431934)) goto L_020d63be;
                if (Recomp.TakePendingResume(34431954)) goto L_020d63d2;
                if (Recomp.TakePendingResume(34431960)) goto L_020d63d8;
                if (Recomp.TakePendingResume(34431966)) goto L_020d63de;
                if (Recomp.TakePendingResume(34431970)) goto L_020d63e2;
                if (Recomp.TakePendingResume(34431994)) goto L_020d63fa;
                if (Recomp.TakePendingResume(34431998)) goto L_020d63fe;
                if (Recomp.TakePendingResume(34432022)) goto L_020d6416;
                if (Recomp.TakePendingResume(34432044)) goto L_020d642c;
                if (Recomp.TakePendingResume(34432058)) goto L_020d643a;
                if (Recomp.TakePendingResume(34432076)) goto L_020d644c;
                if (Recomp.TakePendingResume(34432094)) goto L_020d645e;
                if (Recomp.TakePendingResume(34432096)) goto L_020d6460;
                if (Recomp.TakePendingResume(34432104)) goto L_020d6468;
                if (Recomp.TakePendingResume(34432120)) goto L_020d6478;
                if (Recomp.TakePendingResume(34432136)) goto L_020d6488;
                if (Recomp.TakePendingResume(34432152)) goto L_020d6498;
                if (Recomp.TakePendingResume(34432158)) goto L_020d649e;
                if (Recomp.TakePendingResume(34432184)) goto L_020d64b8;
                if (Recomp.TakePendingResume(34432216)) goto L_020d64d8;
                if (Recomp.TakePendingResume(34432236)) goto L_020d64ec;
                if (Recomp.TakePendingResume(34432240)) goto L_020d64f0;
                if (Recomp.TakePendingResume(34432256)) goto L_020d6500;
                if (Recomp.TakePendingResume(34432270)) goto L_020d650e;
                if (Recomp.TakePendingResume(34432276)) goto L_020d6514;
                if (Recomp.TakePendingResume(34432294)) goto L_020d6526;
                if (Recomp.TakePendingResume(34432302)) goto L_020d652e;
                if (Recomp.TakePendingResume(34432316)) goto L_020d653c;
                if (Recomp.TakePendingResume(34432324)) goto L_020d6544;
                if (Recomp.TakePendingResume(34432338)) goto L_020d6552;
                if (Recomp.TakePendingResume(34432346)) goto L_020d655a;
                if (Recomp.TakePendingResume(34432368)) goto L_020d6570;
                if (Recomp.TakePendingResume(34432424)) goto L_020d65a8;
                if (Recomp.TakePendingResume(34432428)) goto L_020d65ac;
                if (Recomp.TakePendingResume(34432436)) goto L_020d65b4;
                if (Recomp.TakePendingResume(34432456)) goto L_020d65c8;
                if (Recomp.TakePendingResume(34432500)) goto L_020d65f4;
                if (Recomp.TakePendingResume(34432548)) goto L_020d6624;
                if (Recomp.TakePendingResume(34432578)) goto L_020d6642;
                if (Recomp.TakePendingResume(34432600)) goto L_020d6658;
                if (Recomp.TakePendingResume(34432608)) goto L_020d6660;
                if (Recomp.TakePendingResume(34432618)) goto L_020d666a;
                if (Recomp.TakePendingResume(34432620)) goto L_020d666c;
                if (Recomp.TakePendingResume(34432630)) goto L_020d6676;
                if (Recomp.TakePendingResume(34432632)) goto L_020d6678;
                if (Recomp.TakePendingResume(34432642)) goto L_020d6682;
                if (Recomp.TakePendingResume(34432660)) goto L_020d6694;
                if (Recomp.TakePendingResume(34432684)) goto L_020d66ac;
                if (Recomp.TakePendingResume(34432686)) goto L_020d66ae;
                if (Recomp.TakePendingResume(34432688)) goto L_020d66b0;
                if (Recomp.TakePendingResume(34432694)) goto L_020d66b6;
                if (Recomp.TakePendingResume(34432702)) goto L_020d66be;
                if (Recomp.TakePendingResume(34432754)) goto L_020d66f2;
                if (Recomp.TakePendingResume(34432772)) goto L_020d6704;
                if (Recomp.TakePendingResume(34432774)) goto L_020d6706;
                if (Recomp.TakePendingResume(34432782)) goto L_020d670e;
                if (Recomp.TakePendingResume(34432788)) goto L_020d6714;
                if (Recomp.TakePendingResume(34432798)) goto L_020d671e;
                if (Recomp.TakePendingResume(34432804)) goto L_020d6724;
                if (Recomp.TakePendingResume(34432814)) goto L_020d672e;
                if (Recomp.TakePendingResume(34432874)) goto L_020d676a;
                if (Recomp.TakePendingResume(34432890)) goto L_020d677a;
                if (Recomp.TakePendingResume(34432902)) goto L_020d6786;
                if (Recomp.TakePendingResume(34432916)) goto L_020d6794;
                if (Recomp.TakePendingResume(34432922)) goto L_020d679a;
                if (Recomp.TakePendingResume(34432924)) goto L_020d679c;
                if (Recomp.TakePendingResume(34432928)) goto L_020d67a0;
            }
            // Charges fetch cycles for this block's instructions. Each later block charges its own
            // count the same way, and every taken branch adds JumpCycles for its target address.
            Scheduler.Cycles += CPUTiming.FetchCycles(34431520, 8, true);
            Recomp.NoteBlock(ctx, 34431520);
            // Scheduled events are handled at entry and at the head of each block that a loop or a
            // shared exit jumps back to. Long runs through this method therefore still reach
            // pending events.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34431520);
            // Pushes R4–R7 and R14 as five consecutive words directly below the incoming SP. The
            // epilogue pops them in the same order from the same slots, so the frame layout must
            // stay in step with it.
            uint lr_1024 = ctx.R13;
            uint r13v_1021 = lr_1024 - 0x14;
            Memory.Write32(r13v_1021, ctx.R4);
            Memory.Write32(r13v_1021 + 0x4, ctx.R5);
            Memory.Write32(r13v_1021 + 0x8, ctx.R6);
            Memory.Write32(r13v_1021 + 0xc, ctx.R7);
            Memory.Write32(r13v_1021 + 0x10, ctx.R14);
            // The five-word store is charged as one burst: the cycle count is reduced by the
            // figure that CPUTiming.SequentialSaving returns for five sequential accesses from
            // this address.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13v_1021, 5, true);
            ctx.R13 = lr_1024 - 0x14;
            // Reserves 0x1c bytes of locals. [SP] holds R4+0x1cc, SP+4 a scratch offset, SP+8 a
            // FUN_020D8000 result, and SP+0xc a word whose address is handed to FUN_020D67AC.
            // SP+0x10..0x1b is a 12-byte buffer, which fits exactly in the frame.
            ctx.R13 = ctx.R13 - 0x1c;
            // Sets R4 = R0 with an add of zero. The carry and overflow flags it produces are
            // overwritten by the compare after the first call, before any branch reads them.
            uint rd_1010 = ctx.R0;
            uint rn_1011 = 0x0;
            uint lr_1012 = rd_1010 + rn_1011;
            ctx.C = (lr_1012 < rd_1010);
            ctx.V = (((rd_1010 ^ lr_1012) & (rn_1011 ^ lr_1012)) & (1u << 31)) != 0;
            ctx.R4 = lr_1012;
            // Sets R5 = 0 and R6 = 1, which every handler relies on until it changes them. R5
            // serves as the zero value written to fields and as a loop index. R6 serves as the bit
            // that gets set and as the default status stored at +0x62c.
            ctx.R5 = 0x00;
            uint rd_1013 = 0x01;
            ctx.N = ((int)rd_1013 < 0);
            ctx.Z = (rd_1013 == 0);
            ctx.R6 = rd_1013;
            // The halfword at +0x1a is cleared on every call, before the guard check decides
            // anything.
            Memory.Write16(ctx.R4 + 0x1a, (ushort)(ctx.R5));
            Scheduler.Cycles += CPUTiming.JumpCycles(34438244, true);
            // The return address is the next instruction's address plus 1. Bit 0 marks Thumb
            // state, so the callee's return lands in Thumb code at L_020d6230.
            ctx.R14 = 34431537;
            // Each helper call is bracketed by PushActiveCall and PopActiveCall using the call
            // site's address. That same address is the one TryResumeAt and TakePendingResume use
            // for this point.
            Recomp.PushActiveCall(34431536);
            Funcs.FUN_020D7C64(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind in progress, execution continues below only when
            // TryResumeAt accepts this call site. Otherwise the method returns at once without
            // running the epilogue, leaving the pushed frame in guest memory.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431536)) return;
        L_020d6230:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431520, 2, true);
            uint rd_1030 = ctx.R0;
            uint rn_1031 = 0x3;
            uint lr_1032 = rd_1030 - rn_1031;
            ctx.N = ((int)lr_1032 < 0); ctx.Z = (lr_1032 == 0); ctx.C = (rd_1030 >= rn_1031);
            ctx.V = (((rd_1030 ^ rn_1031) & (rd_1030 ^ lr_1032)) & (1u << 31)) != 0;
            // A guard result of exactly 3 skips the state dispatch entirely. It goes to the shared
            // store at L_020d679c, which writes R6 (still 1) to +0x62c and returns.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34431542, true); } else { Scheduler.Cycles += CPUTiming.FetchCycles(34431520, 1, true); Scheduler.Cycles += CPUTiming.JumpCycles(34432924, true); goto L_020d679c; }
        L_020d6236:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431520, 3, true);
            // Loads the state word at +0x4. It is both the table index below and the value that
            // several handlers overwrite with the next state.
            ctx.R0 = Loads.Word(ctx.R4 + 0x4);
            uint rd_1033 = ctx.R0;
            uint rn_1034 = 0x12;
            uint lr_1035 = rd_1033 - rn_1034;
            ctx.N = ((int)lr_1035 < 0); ctx.Z = (lr_1035 == 0); ctx.C = (rd_1033 >= rn_1034);
            ctx.V = (((rd_1033 ^ rn_1034) & (rd_1033 ^ lr_1035)) & (1u << 31)) != 0;
            // The state is compared unsigned against 0x12, so valid indices are 0..0x12 (19
            // entries). States 0x13 and above, including negative values read as unsigned, take
            // the default exit, which stores status 1 and leaves the state unchanged.
            if (ctx.C && !ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34431686, true); goto L_020d62c6; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34431520, 2, true) + CPUTiming.FetchCycles(34431552, 4, true);
            uint rd_1036 = ctx.R0;
            uint rn_1037 = ctx.R0;
            uint lr_1038 = rd_1036 + rn_1037;
            ctx.V = (((rd_1036 ^ lr_1038) & (rn_1037 ^ lr_1038)) & (1u << 31)) != 0;
            ctx.R0 = lr_1038;
            // The state is doubled and added to a base. Together with the +6 of the next load, the
            // entry is read from 34431560 + 2*state; for state 3 that is 34431566.
            ctx.R0 = ctx.R0 + 34431554;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            // Shifting left 16 and then arithmetically right 16 sign-extends the table halfword,
            // so an entry can be a negative offset as well as a positive one.
            uint rd_1039 = (uint)((int)ctx.R0 >> 16);
            ctx.N = ((int)rd_1039 < 0); ctx.Z = (rd_1039 == 0); ctx.C = ((ctx.R0 & (1u << 15)) != 0);
            ctx.R0 = rd_1039;
            // The target is 34431562 plus the sign-extended entry. The switch below accepts only
            // ten targets, so several of the 19 states share a handler.
            uint lr_1040 = 34431562 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr_1040, true);
            switch (lr_1040 & ~1u) {
                case 34431598u: goto L_020d626e;
                case 34431604u: goto L_020d6274;
                case 34431640u: goto L_020d6298;
                case 34431998u: goto L_020d63fe;
                case 34432240u: goto L_020d64f0;
                case 34432424u: goto L_020d65a8;
                case 34432632u: goto L_020d6678;
                case 34432774u: goto L_020d6706;
                case 34432916u: goto L_020d6794;
                case 34432924u: goto L_020d679c;
            }
            // A computed target that is not one of the ten handler labels raises SwitchError. The
            // error carries the dispatch site and the target that was computed.
            throw Recomp.SwitchError("FUN_020D6220", 34431558u, lr_1040);
        L_020d626e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431584, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34432396);
            // Handler: writes R5 (0) to the status word at +0x62c and jumps straight to the
            // epilogue. Skipping L_020d679c is what keeps this 0 from being overwritten by R6.
            ctx.R0 = 0x62c;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(34432928, true); goto L_020d67a0;
        L_020d6274:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431584, 2, true);
            // Handler: queries FUN_020D7C64 again. Only a result of 1 proceeds; any other result
            // takes the default exit with status 1 and leaves the state word unchanged.
            Scheduler.Cycles += CPUTiming.JumpCycles(34438244, true);
            ctx.R14 = 34431609;
            Recomp.PushActiveCall(34431608);
            Funcs.FUN_020D7C64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431608)) return;
        L_020d6278:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431584, 2, true);
            uint rd_1671 = ctx.R0;
            uint rn_1672 = 0x1;
            uint lr_1673 = rd_1671 - rn_1672;
            ctx.N = ((int)lr_1673 < 0); ctx.Z = (lr_1673 == 0); ctx.C = (rd_1671 >= rn_1672);
            ctx.V = (((rd_1671 ^ rn_1672) & (rd_1671 ^ lr_1673)) & (1u << 31)) != 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34431686, true); goto L_020d62c6; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34431584, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34438256, true);
            ctx.R14 = 34431617;
            Recomp.PushActiveCall(34431616);
            Funcs.FUN_020D7C70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431616)) return;
        L_020d6280:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431616, 10, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xac;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 0x1;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R1 | ctx.R6;
            uint rd_1674 = ctx.R0;
            uint rn_1675 = 0xac;
            uint lr_1676 = rd_1674 + rn_1675;
            ctx.C = (lr_1676 < rd_1674);
            ctx.V = (((rd_1674 ^ lr_1676) & (rn_1675 ^ lr_1676)) & (1u << 31)) != 0;
            ctx.R0 = lr_1676;
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            uint rd_1041 = 0x2;
            ctx.N = ((int)rd_1041 < 0); ctx.Z = (rd_1041 == 0);
            // Next state 2. The shared block below stores it at +0x4.
            ctx.R0 = rd_1041;
        L_020d6294:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431616, 2, true);
            // Shared block: stores R0 as the new state at +0x4 and then goes to the status store.
            // Handlers reach it with R0 = 2, 0xd, 0 or 0x11. Two other handlers write states 0xf
            // and 0x10 to +0x4 directly instead.
            Recomp.NoteBlock(ctx, 34431636);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34431636);
            Memory.Write32(ctx.R4 + 0x4, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34432924, true); goto L_020d679c;
        L_020d6298:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431616, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34438244, true);
            ctx.R14 = 34431645;
            Recomp.PushActiveCall(34431644);
            Funcs.FUN_020D7C64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431644)) return;
        // Handler: proceeds only when FUN_020D7C64 returns 7; any other result gives status 1.
        L_020d629c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431616, 2, true);
            uint rd_1677 = ctx.R0;
            uint rn_1678 = 0x7;
            uint lr_1679 = rd_1677 - rn_1678;
            ctx.N = ((int)lr_1679 < 0); ctx.Z = (lr_1679 == 0); ctx.C = (rd_1677 >= rn_1678);
            ctx.V = (((rd_1677 ^ rn_1678) & (rd_1677 ^ lr_1679)) & (1u << 31)) != 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34431686, true); goto L_020d62c6; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34431648, 10, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xac;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 0x1;
            // Clears bit 0 of +0xac without setting it again; for example, 0x0003 becomes 0x0002.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R4;
            uint rd_1680 = ctx.R0;
            uint rn_1681 = 0xac;
            uint lr_1682 = rd_1680 + rn_1681;
            ctx.N = ((int)lr_1682 < 0); ctx.Z = (lr_1682 == 0); ctx.C = (lr_1682 < rd_1680);
            ctx.V = (((rd_1680 ^ lr_1682) & (rn_1681 ^ lr_1682)) & (1u << 31)) != 0;
            ctx.R0 = lr_1682;
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            // FUN_020D7DBC receives R0 = R4+0xac. Its result is stored as the halfword at +0xb0,
            // which FUN_020D7F74 later receives in R2.
            Scheduler.Cycles += CPUTiming.JumpCycles(34438588, true);
            ctx.R14 = 34431669;
            Recomp.PushActiveCall(34431668);
            Funcs.FUN_020D7DBC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431668)) return;
        L_020d62b4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431648, 6, true) + CPUTiming.FetchCycles(34431680, 3, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 0xb0;
            Memory.Write16(ctx.R1, (ushort)(ctx.R0));
            ctx.R0 = ctx.R4;
            uint rd_1683 = ctx.R0;
            uint rn_1684 = 0xac;
            uint lr_1685 = rd_1683 + rn_1684;
            ctx.V = (((rd_1683 ^ lr_1685) & (rn_1684 ^ lr_1685)) & (1u << 31)) != 0;
            ctx.R0 = lr_1685;
            ctx.R0 = Loads.Halfword(ctx.R0);
            // Shifting left 30 and then right 31 isolates bit 1 of +0xac: 0x0002 << 30 =
            // 0x80000000, and >> 31 gives 1. With the bit clear, the handler takes the default
            // exit with status 1. With it set, setup continues at L_020d62c8.
            ctx.R0 = ctx.R0 << 30;
            uint rd_1042 = ctx.R0 >> 31;
            ctx.N = ((int)rd_1042 < 0); ctx.Z = (rd_1042 == 0); ctx.C = ((ctx.R0 & (1u << 30)) != 0);
            ctx.R0 = rd_1042;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34431688, true); goto L_020d62c8; }
        L_020d62c6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431680, 1, true);
            // Default exit shared by several handlers: one fetch, then the status store of R6 at
            // L_020d679c.
            Scheduler.Cycles += CPUTiming.JumpCycles(34432924, true); goto L_020d679c;
        L_020d62c8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431680, 12, true) + CPUTiming.FetchCycles(34431712, 4, true);
            // Setup sequence: sets byte +0xb8 to 1 and copies it into +0xb9. Byte +0xb9 acts as a
            // count that later handlers compare against 1 and against the number of occupied
            // slots.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xb8;
            Memory.Write8(ctx.R0, (byte)(ctx.R6));
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xb8;
            ctx.R1 = Memory.Read8(ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xb9;
            Memory.Write8(ctx.R0, (byte)(ctx.R1));
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xd4;
            uint rd_1686 = ctx.R5;
            uint rn_1687 = 0x0;
            uint lr_1688 = rd_1686 + rn_1687;
            ctx.C = (lr_1688 < rd_1686);
            ctx.V = (((rd_1686 ^ lr_1688) & (rn_1687 ^ lr_1688)) & (1u << 31)) != 0;
            ctx.R1 = lr_1688;
            ctx.R2 = 0xf4;
            uint rd_1689 = 0xf4;
            ctx.N = ((int)rd_1689 < 0); ctx.Z = (rd_1689 == 0);
            // R7 is set to 0xf4 here and held across the helper calls. L_020d6398 adds 0xd8 to it
            // to form 0x1cc, the record offset used from then on.
            ctx.R7 = rd_1689;
            // Calls to FUN_01FF98E8 and FUN_01FF9A60 are charged a flat 2 cycles rather than a
            // JumpCycles figure.
            Scheduler.Cycles += 2;
            ctx.R14 = 34431721;
            Recomp.PushActiveCall(34431720);
            // FUN_01FF98E8 is always called in this method with an address in R0, 0 in R1 and a
            // size in R2. Here the arguments are R4+0xd4 and 0xf4.
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431720)) return;
        L_020d62e8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431712, 12, true) + CPUTiming.FetchCycles(34431744, 1, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xd4;
            // Sets byte +0xd4 to 1 and +0xd5 to 0. Byte +0xd5 is the marker of slot 0, which the
            // slot scans compare against 0xff.
            Memory.Write8(ctx.R0, (byte)(ctx.R6));
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xd5;
            Memory.Write8(ctx.R0, (byte)(ctx.R5));
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xbc;
            uint rd_1690 = ctx.R1;
            uint rn_1691 = 0xd6;
            uint lr_1692 = rd_1690 + rn_1691;
            ctx.C = (lr_1692 < rd_1690);
            ctx.V = (((rd_1690 ^ lr_1692) & (rn_1691 ^ lr_1692)) & (1u << 31)) != 0;
            ctx.R1 = lr_1692;
            uint rd_1693 = 0x6;
            ctx.N = ((int)rd_1693 < 0); ctx.Z = (rd_1693 == 0);
            ctx.R2 = rd_1693;
            Scheduler.Cycles += 2;
            ctx.R14 = 34431747;
            Recomp.PushActiveCall(34431746);
            // FUN_01FF9A60 always takes two addresses in R0 and R1 and a size in R2. Here they are
            // R4+0xbc, R4+0xd6 and 6.
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431746)) return;
        L_020d6302:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431744, 6, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xdc;
            uint rd_1694 = ctx.R5;
            uint rn_1695 = 0x0;
            uint lr_1696 = rd_1694 + rn_1695;
            ctx.C = (lr_1696 < rd_1694);
            ctx.V = (((rd_1694 ^ lr_1696) & (rn_1695 ^ lr_1696)) & (1u << 31)) != 0;
            ctx.R1 = lr_1696;
            uint rd_1697 = 0xc;
            ctx.N = ((int)rd_1697 < 0); ctx.Z = (rd_1697 == 0);
            ctx.R2 = rd_1697;
            Scheduler.Cycles += 2;
            ctx.R14 = 34431759;
            Recomp.PushActiveCall(34431758);
            // Same pattern with R4+0xdc and size 0xc.
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431758)) return;
        L_020d630e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431744, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34432400);
            ctx.R0 = 0x5c6;
            ctx.R1 = ctx.R4;
            // The offset 0x5c6 comes from a literal. This call pairs R4+0x5c6 in R0 with R4+0xdc
            // in R1 over 0x66.
            ctx.R0 = ctx.R4 + ctx.R0;
            uint rd_1698 = ctx.R1;
            uint rn_1699 = 0xdc;
            uint lr_1700 = rd_1698 + rn_1699;
            ctx.C = (lr_1700 < rd_1698);
            ctx.V = (((rd_1698 ^ lr_1700) & (rn_1699 ^ lr_1700)) & (1u << 31)) != 0;
            ctx.R1 = lr_1700;
            uint rd_1701 = 0x66;
            ctx.N = ((int)rd_1701 < 0); ctx.Z = (rd_1701 == 0);
            ctx.R2 = rd_1701;
            Scheduler.Cycles += 2;
            ctx.R14 = 34431773;
            Recomp.PushActiveCall(34431772);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431772)) return;
        L_020d631c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431744, 2, true) + CPUTiming.FetchCycles(34431776, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xc4;
            // The word at +0xc4 is a pointer to a separate block, passed with 0 and 0x70. The
            // following blocks write offsets 0, 4 and 8 of that block and pass its +0xa with size
            // 0x66.
            ctx.R0 = Loads.Word(ctx.R0);
            uint rd_1043 = ctx.R5;
            uint rn_1044 = 0x0;
            uint lr_1045 = rd_1043 + rn_1044;
            ctx.C = (lr_1045 < rd_1043);
            ctx.V = (((rd_1043 ^ lr_1045) & (rn_1044 ^ lr_1045)) & (1u << 31)) != 0;
            ctx.R1 = lr_1045;
            uint rd_1702 = 0x70;
            ctx.N = ((int)rd_1702 < 0); ctx.Z = (rd_1702 == 0);
            ctx.R2 = rd_1702;
            Scheduler.Cycles += 2;
            ctx.R14 = 34431787;
            Recomp.PushActiveCall(34431786);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431786)) return;
        L_020d632a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431776, 11, true) + CPUTiming.FetchCycles(34431808, 6, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xc4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34432404);
            // The literal 0x4d334453 becomes the first word of the block at [R4+0xc4].
            ctx.R1 = 0x4d334453;
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34432408);
            // 0x02121528 is the base T of a fixed table of words. This step reads T+0, +4, +8 and
            // +0xc; the next block reads T+0x10 and T+0x14 and writes back T+0 and T+4.
            ctx.R2 = 0x02121528;
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34432408);
            ctx.R0 = 0x02121528;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34432408);
            ctx.R1 = 0x02121528;
            ctx.R3 = Loads.Word(ctx.R2);
            ctx.R2 = Loads.Word(ctx.R2 + 0x4);
            ctx.R0 = Loads.Word(ctx.R0 + 0x8);
            ctx.R12 = ctx.R2;
            uint rd_1703 = ctx.R3;
            uint rn_1704 = 0x0;
            uint lr_1705 = rd_1703 + rn_1704;
            ctx.N = ((int)lr_1705 < 0); ctx.Z = (lr_1705 == 0); ctx.C = (lr_1705 < rd_1703);
            ctx.V = (((rd_1703 ^ lr_1705) & (rn_1704 ^ lr_1705)) & (1u << 31)) != 0;
            ctx.R2 = lr_1705;
            ctx.R1 = Loads.Word(ctx.R1 + 0xc);
            // After the shuffle through R12, FUN_020185C8 receives R0 = [T+8], R1 = [T+0xc], R2 =
            // [T+0] and R3 = [T+4]. Its R0 and R1 results are used below as the low and high words
            // of a 64-bit value.
            ctx.R3 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 34431821;
            Recomp.PushActiveCall(34431820);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431820)) return;
        L_020d634c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431808, 10, true) + CPUTiming.FetchCycles(34431840, 16, true) + CPUTiming.FetchCycles(34431872, 3, true);
            ctx.R3 = ctx.R0;
            ctx.R0 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34432408);
            ctx.R1 = 0x02121528;
            ctx.R2 = Loads.Word(ctx.R1 + 0x10);
            ctx.R1 = Loads.Word(ctx.R1 + 0x14);
            uint rd_1046 = ctx.R2;
            uint rn_1047 = ctx.R3;
            // Performs a 64-bit add. The low words are added first, and the carry flows into the
            // high-word add. For example, low words 0xFFFFFFFF + 2 give 1 with carry, so the high
            // sum gains an extra 1.
            uint lr_1048 = rd_1046 + rn_1047;
            ctx.C = (lr_1048 < rd_1046);
            ctx.R2 = lr_1048;
            ctx.R1 = ctx.R1 + ctx.R0 + (ctx.C ? 1u : 0u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34432408);
            ctx.R0 = 0x02121528;
            // Writes the 64-bit sum of [T+0x10..0x14] and the helper's result back over T+0 and
            // T+4. The next pass through this setup passes that sum to FUN_020185C8 in R2/R3.
            Memory.Write32(ctx.R0, ctx.R2);
            Memory.Write32(ctx.R0 + 0x4, ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xc4;
            ctx.R0 = Loads.Word(ctx.R0);
            // Stores the high word of the sum, with bit 0 forced on by R6, at block+4. The
            // halfword at block+8 is then set to 1.
            ctx.R1 = ctx.R1 | ctx.R6;
            Memory.Write32(ctx.R0 + 0x4, ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xc4;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R4;
            Memory.Write16(ctx.R0 + 0x8, (ushort)(ctx.R6));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34432400);
            ctx.R0 = 0x5c6;
            ctx.R1 = ctx.R1 + 0xc4;
            ctx.R1 = Loads.Word(ctx.R1);
            // 0x5c6 - 2 = 0x5c4. This call pairs R4+0x5c4 with block+0xa over 0x66, two bytes
            // below the earlier R4+0x5c6 call.
            ctx.R0 = ctx.R0 - 0x2;
            ctx.R0 = ctx.R4 + ctx.R0;
            uint rd_1706 = ctx.R1;
            uint rn_1707 = 0xa;
            uint lr_1708 = rd_1706 + rn_1707;
            ctx.C = (lr_1708 < rd_1706);
            ctx.V = (((rd_1706 ^ lr_1708) & (rn_1707 ^ lr_1708)) & (1u << 31)) != 0;
            ctx.R1 = lr_1708;
            uint rd_1709 = 0x66;
            ctx.N = ((int)rd_1709 < 0); ctx.Z = (rd_1709 == 0);
            ctx.R2 = rd_1709;
            Scheduler.Cycles += 2;
            ctx.R14 = 34431879;
            Recomp.PushActiveCall(34431878);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431878)) return;
        L_020d6386:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431872, 9, true);
            // 0xf4 + 0xd4 = 0x1c8. The size 0xcc is stored at SP+4 for the next block, and
            // FUN_01FF98E8 receives R4+0x1c8 with 0xcc.
            ctx.R0 = 0xf4;
            ctx.R0 = ctx.R0 + 0xd4;
            ctx.R2 = 0xcc;
            Memory.Write32(ctx.R13 + 0x4, ctx.R2);
            ctx.R0 = ctx.R4 + ctx.R0;
            uint rd_1710 = ctx.R5;
            uint rn_1711 = 0x0;
            uint lr_1712 = rd_1710 + rn_1711;
            ctx.C = (lr_1712 < rd_1710);
            ctx.V = (((rd_1710 ^ lr_1712) & (rn_1711 ^ lr_1712)) & (1u << 31)) != 0;
            ctx.R1 = lr_1712;
            uint rd_1713 = 0xcc;
            ctx.N = ((int)rd_1713 < 0); ctx.Z = (rd_1713 == 0);
            ctx.R2 = rd_1713;
            Scheduler.Cycles += 2;
            ctx.R14 = 34431897;
            Recomp.PushActiveCall(34431896);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431896)) return;
        L_020d6398:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431872, 4, true) + CPUTiming.FetchCycles(34431904, 15, true);
            // Reloads 0xcc from SP+4 and adds 0xfc to give 0x1c8 again. Byte R4+0x1c8 is set to 1,
            // and 0x1c8 is stored back into SP+4.
            ctx.R0 = Loads.Word(ctx.R13 + 0x4);
            // R7 = 0xf4 + 0xd8 = 0x1cc, the offset of the record at R4+0x1cc. Later handlers reach
            // this record through R7 or through [SP].
            ctx.R7 = ctx.R7 + 0xd8;
            ctx.R0 = ctx.R0 + 0xfc;
            Memory.Write8(ctx.R4 + ctx.R0, (byte)(ctx.R6));
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            ctx.R0 = 0xf4;
            ctx.R0 = ctx.R0 + 0xd8;
            ctx.R1 = ctx.R4 + ctx.R0;
            // Writes the record header: word +0x1cc = 0, halfword +0x1d0 = 0 and halfword +0x1d2 =
            // 1.
            Memory.Write32(ctx.R4 + ctx.R7, ctx.R5);
            Memory.Write16(ctx.R1 + 0x4, (ushort)(ctx.R5));
            ctx.R0 = ctx.R4;
            Memory.Write16(ctx.R1 + 0x6, (ushort)(ctx.R6));
            ctx.R0 = ctx.R0 + 0xc4;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R1 + 0x8;
            uint rd_1714 = ctx.R0;
            uint rn_1715 = 0xa;
            uint lr_1716 = rd_1714 + rn_1715;
            ctx.C = (lr_1716 < rd_1714);
            ctx.V = (((rd_1714 ^ lr_1716) & (rn_1715 ^ lr_1716)) & (1u << 31)) != 0;
            ctx.R0 = lr_1716;
            uint rd_1717 = 0x66;
            ctx.N = ((int)rd_1717 < 0); ctx.Z = (rd_1717 == 0);
            ctx.R2 = rd_1717;
            Scheduler.Cycles += 2;
            ctx.R14 = 34431935;
            Recomp.PushActiveCall(34431934);
            // Pairs block+0xa with R4+0x1d4 over 0x66. The registers are in the reverse order from
            // the earlier block+0xa call.
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431934)) return;
        L_020d63be:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431904, 1, true) + CPUTiming.FetchCycles(34431936, 9, true);
            ctx.R0 = 0xff;
            ctx.R1 = 0xff;
            // 0xff + 0x50 = 0x14f, which is slot 1's marker, since R4 + 1*0x7a + 0xd5 = R4+0x14f.
            // Setting it to 0xff is what the slot scans test for.
            ctx.R0 = ctx.R0 + 0x50;
            Memory.Write8(ctx.R4 + ctx.R0, (byte)(ctx.R1));
            ctx.R0 = ctx.R4;
            uint rd_1718 = ctx.R0;
            uint rn_1719 = 0xc4;
            uint lr_1720 = rd_1718 + rn_1719;
            ctx.C = (lr_1720 < rd_1718);
            ctx.V = (((rd_1718 ^ lr_1720) & (rn_1719 ^ lr_1720)) & (1u << 31)) != 0;
            ctx.R0 = lr_1720;
            ctx.R0 = Loads.Word(ctx.R0);
            uint rd_1049 = 0x70;
            ctx.N = ((int)rd_1049 < 0); ctx.Z = (rd_1049 == 0);
            ctx.R1 = rd_1049;
            Scheduler.Cycles += CPUTiming.JumpCycles(34438232, true);
            ctx.R14 = 34431955;
            Recomp.PushActiveCall(34431954);
            // FUN_020D7C58 receives the block pointer from +0xc4 in R0 and 0x70 in R1.
            Funcs.FUN_020D7C58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431954)) return;
        L_020d63d2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431936, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34432412);
            // Each of the next two helpers gets only a literal in R0; no other argument register
            // is set for them.
            ctx.R0 = 34429253;
            Scheduler.Cycles += CPUTiming.JumpCycles(34439156, true);
            ctx.R14 = 34431961;
            Recomp.PushActiveCall(34431960);
            Funcs.FUN_020D7FF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431960)) return;
        L_020d63d8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431936, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34432416);
            ctx.R0 = 34429517;
            Scheduler.Cycles += CPUTiming.JumpCycles(34435584, true);
            ctx.R14 = 34431967;
            Recomp.PushActiveCall(34431966);
            Funcs.FUN_020D7200(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431966)) return;
        L_020d63de:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431936, 1, true) + CPUTiming.FetchCycles(34431968, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33600280, true);
            ctx.R14 = 34431971;
            Recomp.PushActiveCall(34431970);
            // FUN_0200B318's result is stored as halfword +0xb2. FUN_020D7F74 then receives 4,
            // halfword +0xb2 and halfword +0xb0.
            Funcs.FUN_0200B318(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431970)) return;
        L_020d63e2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431968, 12, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 0xb2;
            Memory.Write16(ctx.R1, (ushort)(ctx.R0));
            ctx.R1 = ctx.R4;
            ctx.R2 = ctx.R4;
            ctx.R1 = ctx.R1 + 0xb2;
            uint rd_1721 = ctx.R2;
            uint rn_1722 = 0xb0;
            uint lr_1723 = rd_1721 + rn_1722;
            ctx.C = (lr_1723 < rd_1721);
            ctx.V = (((rd_1721 ^ lr_1723) & (rn_1722 ^ lr_1723)) & (1u << 31)) != 0;
            ctx.R2 = lr_1723;
            ctx.R1 = Loads.Halfword(ctx.R1);
            ctx.R2 = Loads.Halfword(ctx.R2);
            uint rd_1050 = 0x04;
            ctx.N = ((int)rd_1050 < 0); ctx.Z = (rd_1050 == 0);
            ctx.R0 = rd_1050;
            Scheduler.Cycles += CPUTiming.JumpCycles(34439028, true);
            ctx.R14 = 34431995;
            Recomp.PushActiveCall(34431994);
            Funcs.FUN_020D7F74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431994)) return;
        L_020d63fa:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431968, 2, true);
            uint rd_1051 = 0xd;
            ctx.N = ((int)rd_1051 < 0); ctx.Z = (rd_1051 == 0);
            // Next state 0xd, stored via the shared block. The status written afterwards is R6,
            // which is still 1.
            ctx.R0 = rd_1051;
            Scheduler.Cycles += CPUTiming.JumpCycles(34431636, true); goto L_020d6294;
        L_020d63fe:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431968, 1, true) + CPUTiming.FetchCycles(34432000, 9, true);
            // Handler: 0x73 << 2 = 0x1cc locates the record, and 0x1cc - 0x7e = 0x14e gives R7 =
            // R4+0x14e. R7 is slot 1's byte pair, so R7+1 is its marker at R4+0x14f. [SP] keeps
            // R4+0x1cc for later use.
            ctx.R1 = 0x73;
            ctx.R1 = ctx.R1 << 2;
            ctx.R0 = ctx.R4 + ctx.R1;
            ctx.R1 = ctx.R1 - 0x7e;
            ctx.R7 = ctx.R4 + ctx.R1;
            Memory.Write32(ctx.R13, ctx.R0);
            // Sets halfword +0x1d2 to R6 (1) before the lookup.
            Memory.Write16(ctx.R0 + 0x6, (ushort)(ctx.R6));
            ctx.R0 = Memory.Read8(ctx.R7 + 0x1);
            uint rd_1724 = ctx.R0;
            uint rn_1725 = 0xff;
            uint lr_1726 = rd_1724 - rn_1725;
            ctx.N = ((int)lr_1726 < 0); ctx.Z = (lr_1726 == 0); ctx.C = (rd_1724 >= rn_1725);
            ctx.V = (((rd_1724 ^ rn_1725) & (rd_1724 ^ lr_1726)) & (1u << 31)) != 0;
            // If slot 1's marker is 0xff, the lookup is skipped and control goes to L_020d649e.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432158, true); goto L_020d649e; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34432000, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34439168, true);
            ctx.R14 = 34432023;
            Recomp.PushActiveCall(34432022);
            // FUN_020D8000 receives the marker byte in R0. Its result is kept at SP+8 and, when
            // nonzero, is used as a base address for reads and copies.
            Funcs.FUN_020D8000(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432022)) return;
        L_020d6416:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432000, 3, true);
            Memory.Write32(ctx.R13 + 0x8, ctx.R0);
            ctx.Z = (ctx.R0 == 0);
            // A zero result goes to L_020d6498, which only clears the halfword at R7+0x12.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432152, true); goto L_020d6498; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34432000, 2, true) + CPUTiming.FetchCycles(34432032, 1, true);
            ctx.R0 = Loads.Halfword(ctx.R7 + 0x12);
            ctx.Z = (ctx.R0 == 0);
            // A nonzero halfword at R4+0x160 (R7+0x12) also skips the comparison and the update.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432152, true); goto L_020d6498; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34432032, 5, true);
            // Passes the 12-byte buffer at SP+0x10 to FUN_01FF98E8 with 0 and 0xc.
            ctx.R0 = ctx.R13 + 0x10;
            uint rd_1052 = ctx.R5;
            uint rn_1053 = 0x0;
            uint lr_1054 = rd_1052 + rn_1053;
            ctx.C = (lr_1054 < rd_1052);
            ctx.V = (((rd_1052 ^ lr_1054) & (rn_1053 ^ lr_1054)) & (1u << 31)) != 0;
            ctx.R1 = lr_1054;
            uint rd_1727 = 0xc;
            ctx.N = ((int)rd_1727 < 0); ctx.Z = (rd_1727 == 0);
            ctx.R2 = rd_1727;
            Scheduler.Cycles += 2;
            ctx.R14 = 34432045;
            Recomp.PushActiveCall(34432044);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432044)) return;
        L_020d642c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432032, 7, true);
            // result+4+0xa = result+0xe. This call pairs result+0xe with the buffer over 0xa
            // bytes.
            ctx.R0 = Loads.Word(ctx.R13 + 0x8);
            ctx.R1 = ctx.R13 + 0x10;
            ctx.R0 = ctx.R0 + 0x4;
            uint rd_1728 = ctx.R0;
            uint rn_1729 = 0xa;
            uint lr_1730 = rd_1728 + rn_1729;
            ctx.C = (lr_1730 < rd_1728);
            ctx.V = (((rd_1728 ^ lr_1730) & (rn_1729 ^ lr_1730)) & (1u << 31)) != 0;
            ctx.R0 = lr_1730;
            uint rd_1731 = 0xa;
            ctx.N = ((int)rd_1731 < 0); ctx.Z = (rd_1731 == 0);
            ctx.R2 = rd_1731;
            Scheduler.Cycles += 2;
            ctx.R14 = 34432059;
            Recomp.PushActiveCall(34432058);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432058)) return;
        L_020d643a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432032, 3, true) + CPUTiming.FetchCycles(34432064, 6, true);
            // Sets bit 1 of the record halfword at +0x1d2 through the pointer saved at [SP].
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = Loads.Halfword(ctx.R0 + 0x6);
            ctx.R0 = 0x2;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13);
            Memory.Write16(ctx.R0 + 0x6, (ushort)(ctx.R1));
            // R0 = 0 and R1 = 1 stay fixed through the loop and are the two values R6 can take. R5
            // = 0 is the index, and R6 = 1 is the running all-equal result.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R6;
            Scheduler.Cycles += CPUTiming.JumpCycles(34432096, true); goto L_020d6460;
        L_020d644c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432064, 8, true);
            Recomp.NoteBlock(ctx, 34432076);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34432076);
            // Compares the R5-th halfword of the buffer at SP+0x10 with the one at R7+8
            // (R4+0x156). A match leaves R6 = 1 and a difference sets R6 = 0. For example, R5 = 2
            // compares SP+0x14 with R4+0x15a.
            ctx.R3 = ctx.R5 << 1;
            ctx.R2 = ctx.R13 + 0x10;
            ctx.R2 = Loads.Halfword(ctx.R2 + ctx.R3);
            ctx.R3 = ctx.R7 + ctx.R3;
            ctx.R3 = Loads.Halfword(ctx.R3 + 0x8);
            ctx.R6 = ctx.R1;
            uint lr_1055 = ctx.R2 - ctx.R3;
            ctx.Z = (lr_1055 == 0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432094, true); } else { Scheduler.Cycles += CPUTiming.FetchCycles(34432064, 1, true); ctx.R6 = ctx.R0; }
        L_020d645e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432064, 1, true);
            ctx.R5 = ctx.R5 + 0x1;
        L_020d6460:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432096, 2, true);
            uint rd_1056 = ctx.R5;
            uint rn_1057 = 0x6;
            uint lr_1058 = rd_1056 - rn_1057;
            ctx.N = ((int)lr_1058 < 0); ctx.V = (((rd_1056 ^ rn_1057) & (rd_1056 ^ lr_1058)) & (1u << 31)) != 0;
            // Loops while R5 < 6 (signed) and R6 is nonzero, so at most six halfwords (12 bytes)
            // are compared. The first difference ends the loop; if the third pair differs, it
            // stops with R5 = 3 and R6 = 0.
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(34432104, true); } else { Scheduler.Cycles += CPUTiming.FetchCycles(34432096, 2, true); ctx.Z = (ctx.R6 == 0); if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432076, true); goto L_020d644c; } }
        L_020d6468:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432096, 2, true);
            ctx.Z = (ctx.R6 == 0);
            // If all six halfwords are equal, the update is skipped.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432152, true); goto L_020d6498; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34432096, 6, true);
            ctx.R1 = ctx.R7;
            ctx.R0 = ctx.R13 + 0x10;
            uint rd_1732 = ctx.R1;
            uint rn_1733 = 0x8;
            uint lr_1734 = rd_1732 + rn_1733;
            ctx.C = (lr_1734 < rd_1732);
            ctx.V = (((rd_1732 ^ lr_1734) & (rn_1733 ^ lr_1734)) & (1u << 31)) != 0;
            ctx.R1 = lr_1734;
            uint rd_1735 = 0xc;
            ctx.N = ((int)rd_1735 < 0); ctx.Z = (rd_1735 == 0);
            ctx.R2 = rd_1735;
            Scheduler.Cycles += 2;
            ctx.R14 = 34432121;
            Recomp.PushActiveCall(34432120);
            // On a difference, pairs SP+0x10 with R7+8 over 0xc bytes.
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432120)) return;
        L_020d6478:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432096, 4, true) + CPUTiming.FetchCycles(34432128, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x8);
            ctx.R1 = ctx.R7;
            ctx.R0 = ctx.R0 + 0x4;
            ctx.R0 = ctx.R0 + 0x8;
            uint rd_1736 = ctx.R1;
            uint rn_1737 = 0x14;
            uint lr_1738 = rd_1736 + rn_1737;
            ctx.C = (lr_1738 < rd_1736);
            ctx.V = (((rd_1736 ^ lr_1738) & (rn_1737 ^ lr_1738)) & (1u << 31)) != 0;
            ctx.R1 = lr_1738;
            uint rd_1739 = 0x66;
            ctx.N = ((int)rd_1739 < 0); ctx.Z = (rd_1739 == 0);
            ctx.R2 = rd_1739;
            Scheduler.Cycles += 2;
            ctx.R14 = 34432137;
            Recomp.PushActiveCall(34432136);
            // Then pairs result+0xc with R7+0x14 (R4+0x162) over 0x66 bytes, and sets bit 6 (0x40)
            // of +0xac below.
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432136)) return;
        L_020d6488:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432128, 8, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xac;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 0x40;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xac;
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
        L_020d6498:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432128, 3, true);
            // Every way out of this lookup clears the halfword at R7+0x12 (R4+0x160).
            ctx.R0 = 0;
            Memory.Write16(ctx.R7 + 0x12, (ushort)(ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(34432184, true); goto L_020d64b8;
        L_020d649e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432128, 1, true) + CPUTiming.FetchCycles(34432160, 2, true);
            // Slot 1 is marked 0xff. If halfword R7+8 is nonzero, byte R7 and that halfword are
            // zeroed (R5 is 0 here) and bit 6 of +0xac is set. If the halfword is zero, nothing
            // changes.
            ctx.R0 = Loads.Halfword(ctx.R7 + 0x8);
            ctx.Z = (ctx.R0 == 0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432184, true); } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34432160, 10, true);
                Memory.Write8(ctx.R7, (byte)(ctx.R5));
                ctx.R0 = ctx.R4;
                Memory.Write16(ctx.R7 + 0x8, (ushort)(ctx.R5));
                ctx.R0 = ctx.R0 + 0xac;
                ctx.R1 = Loads.Halfword(ctx.R0);
                ctx.R0 = 0x40;
                ctx.R1 = ctx.R1 | ctx.R0;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xac;
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            }
        L_020d64b8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432160, 4, true) + CPUTiming.FetchCycles(34432192, 2, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xac;
            // Shifting left 25 and then right 31 extracts bit 6 of +0xac, since 0x40 << 25 =
            // 0x80000000. When the bit is set and slot 1's marker (R4+0x7a+0xd5 = +0x14f) is not
            // 0xff, byte +0x14e is set to 2.
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R0 = ctx.R0 << 25;
            uint rd_1059 = ctx.R0 >> 31;
            ctx.Z = (rd_1059 == 0);
            ctx.R0 = rd_1059;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432216, true); } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34432192, 7, true);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 0x7a;
                ctx.R0 = ctx.R1;
                ctx.R0 = ctx.R0 + 0xd5;
                ctx.R0 = Memory.Read8(ctx.R0);
                uint lr_1060 = ctx.R0 - 0xff;
                ctx.Z = (lr_1060 == 0);
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432216, true); } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34432192, 3, true);
                    ctx.R0 = 0x2;
                    ctx.R1 = ctx.R1 + 0xd4;
                    Memory.Write8(ctx.R1, (byte)(ctx.R0));
                }
            }
        L_020d64d8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432192, 4, true) + CPUTiming.FetchCycles(34432224, 1, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xb9;
            // When byte +0xb9 is above 1 (unsigned), FUN_020D8018 runs with R0 = R4 + (0x72 << 2)
            // = R4+0x1c8.
            ctx.R0 = Memory.Read8(ctx.R0);
            uint rd_1743 = ctx.R0;
            uint rn_1744 = 0x1;
            uint lr_1745 = rd_1743 - rn_1744;
            ctx.Z = (lr_1745 == 0); ctx.C = (rd_1743 >= rn_1744);
            ctx.V = (((rd_1743 ^ rn_1744) & (rd_1743 ^ lr_1745)) & (1u << 31)) != 0;
            if (!ctx.C || ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432236, true); } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34432224, 5, true);
                ctx.R0 = 0x72;
                ctx.R0 = ctx.R0 << 2;
                uint rd_1061 = ctx.R4;
                uint rn_1062 = ctx.R0;
                uint lr_1063 = rd_1061 + rn_1062;
                ctx.N = ((int)lr_1063 < 0); ctx.Z = (lr_1063 == 0); ctx.C = (lr_1063 < rd_1061);
                ctx.V = (((rd_1061 ^ lr_1063) & (rn_1062 ^ lr_1063)) & (1u << 31)) != 0;
                ctx.R0 = lr_1063;
                Scheduler.Cycles += CPUTiming.JumpCycles(34439192, true);
                ctx.R14 = 34432237;
                Recomp.PushActiveCall(34432236);
                Funcs.FUN_020D8018(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432236)) return;
            }
        L_020d64ec:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432224, 2, true);
            uint rd_1064 = 0x2;
            ctx.N = ((int)rd_1064 < 0); ctx.Z = (rd_1064 == 0);
            // This handler ends with status 2 at +0x62c and leaves the state word unchanged.
            ctx.R6 = rd_1064;
            Scheduler.Cycles += CPUTiming.JumpCycles(34432924, true); goto L_020d679c;
        L_020d64f0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432224, 7, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xac;
            // Shifting left 18 and then right 28 extracts the 4-bit field in bits 10..13 of +0xac;
            // for example, 0x1440 gives 5. Any value other than 5 takes the default exit with
            // status 1.
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R0 = ctx.R0 << 18;
            ctx.R0 = ctx.R0 >> 28;
            uint rd_1746 = ctx.R0;
            uint rn_1747 = 0x5;
            uint lr_1748 = rd_1746 - rn_1747;
            ctx.N = ((int)lr_1748 < 0); ctx.Z = (lr_1748 == 0); ctx.C = (rd_1746 >= rn_1747);
            ctx.V = (((rd_1746 ^ rn_1747) & (rd_1746 ^ lr_1748)) & (1u << 31)) != 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432256, true); } else { Scheduler.Cycles += CPUTiming.FetchCycles(34432224, 1, true); Scheduler.Cycles += CPUTiming.JumpCycles(34432924, true); goto L_020d679c; }
        L_020d6500:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432256, 5, true);
            // Each pointer at +0xd0, +0xcc, +0xc4 and +0xc8 is passed to its helper only when
            // nonzero, and is set to zero afterwards. A pointer that is already zero is skipped.
            // Both +0xd0 and +0xc8 go to FUN_02026CE8.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xd0;
            ctx.R0 = Loads.Word(ctx.R0);
            uint rd_1759 = ctx.R0;
            uint rn_1760 = 0x0;
            uint lr_1761 = rd_1759 - rn_1760;
            ctx.N = ((int)lr_1761 < 0); ctx.Z = (lr_1761 == 0); ctx.C = (rd_1759 >= rn_1760);
            ctx.V = (((rd_1759 ^ rn_1760) & (rd_1759 ^ lr_1761)) & (1u << 31)) != 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432276, true); goto L_020d6514; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34432256, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384, true);
            ctx.R14 = 34432271;
            Recomp.PushActiveCall(34432270);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432270)) return;
        L_020d650e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432256, 3, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xd0;
            Memory.Write32(ctx.R0, ctx.R5);
        L_020d6514:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432256, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xcc;
            ctx.R0 = Loads.Word(ctx.R0);
            uint rd_1065 = ctx.R0;
            uint rn_1066 = 0x0;
            uint lr_1067 = rd_1065 - rn_1066;
            ctx.N = ((int)lr_1067 < 0); ctx.Z = (lr_1067 == 0); ctx.C = (rd_1065 >= rn_1066);
            ctx.V = (((rd_1065 ^ rn_1066) & (rd_1065 ^ lr_1067)) & (1u << 31)) != 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432302, true); goto L_020d652e; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34432256, 1, true);
            // The object at +0xcc is called with itself in R0 through the word at offset 4 of the
            // table its first word points to. LookupFunc maps that code address to the method that
            // runs.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432294, true); } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34432288, 3, true);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 0x4);
                uint rm_1444 = ctx.R1;
                ctx.R14 = 34432295;
                Scheduler.Cycles += CPUTiming.JumpCycles(rm_1444, (rm_1444 & 1u) != 0);
                ctx.R14 = 34432295;
                Recomp.LookupFunc(rm_1444)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432294)) return;
            }
        L_020d6526:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432288, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 0xcc;
            Memory.Write32(ctx.R0, ctx.R1);
        L_020d652e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432288, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xc4;
            ctx.R0 = Loads.Word(ctx.R0);
            uint rd_1762 = ctx.R0;
            uint rn_1763 = 0x0;
            uint lr_1764 = rd_1762 - rn_1763;
            ctx.N = ((int)lr_1764 < 0); ctx.Z = (lr_1764 == 0); ctx.C = (rd_1762 >= rn_1763);
            ctx.V = (((rd_1762 ^ rn_1763) & (rd_1762 ^ lr_1764)) & (1u << 31)) != 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432324, true); goto L_020d6544; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34432288, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33913244, true);
            ctx.R14 = 34432317;
            Recomp.PushActiveCall(34432316);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432316)) return;
        L_020d653c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432288, 2, true) + CPUTiming.FetchCycles(34432320, 2, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 0xc4;
            Memory.Write32(ctx.R0, ctx.R1);
        L_020d6544:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432320, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xc8;
            ctx.R0 = Loads.Word(ctx.R0);
            uint rd_1765 = ctx.R0;
            uint rn_1766 = 0x0;
            uint lr_1767 = rd_1765 - rn_1766;
            ctx.N = ((int)lr_1767 < 0); ctx.Z = (lr_1767 == 0); ctx.C = (rd_1765 >= rn_1766);
            ctx.V = (((rd_1765 ^ rn_1766) & (rd_1765 ^ lr_1767)) & (1u << 31)) != 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432346, true); goto L_020d655a; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34432320, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384, true);
            ctx.R14 = 34432339;
            Recomp.PushActiveCall(34432338);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432338)) return;
        L_020d6552:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432320, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 0xc8;
            Memory.Write32(ctx.R0, ctx.R1);
        L_020d655a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432320, 3, true) + CPUTiming.FetchCycles(34432352, 2, true);
            // 0x63 << 4 = 0x630. A nonzero word at that offset selects the callback step.
            ctx.R0 = 0x63;
            ctx.R0 = ctx.R0 << 4;
            ctx.R1 = Loads.Word(ctx.R4 + ctx.R0);
            ctx.Z = (ctx.R1 == 0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432368, true); } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34432352, 6, true);
                // 0x630 - 4 = 0x62c, so the status word holds 5 while the callback runs. The
                // shared store afterwards replaces it with R6.
                ctx.R1 = 0x5;
                uint rd_1068 = ctx.R0;
                uint rn_1069 = 0x4;
                uint lr_1070 = rd_1068 - rn_1069;
                ctx.N = ((int)lr_1070 < 0); ctx.Z = (lr_1070 == 0); ctx.C = (rd_1068 >= rn_1069);
                ctx.V = (((rd_1068 ^ rn_1069) & (rd_1068 ^ lr_1070)) & (1u << 31)) != 0;
                ctx.R0 = lr_1070;
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
                // The function address is the word at +0xc, and its R0 argument is the word at
                // +0x10.
                ctx.R0 = Loads.Word(ctx.R4 + 0x10);
                ctx.R1 = Loads.Word(ctx.R4 + 0xc);
                uint rm_1445 = ctx.R1;
                ctx.R14 = 34432369;
                Scheduler.Cycles += CPUTiming.JumpCycles(rm_1445, (rm_1445 & 1u) != 0);
                ctx.R14 = 34432369;
                Recomp.LookupFunc(rm_1445)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432368)) return;
            }
        L_020d6570:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432352, 8, true) + CPUTiming.FetchCycles(34432384, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xac;
            ctx.R1 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34432420);
            // The mask 0xffffc3ff clears bits 10..13 of +0xac, and 7 << 10 = 0x1c00 then sets that
            // field to 7; for example, 0x1440 becomes 0x1c40. State 0 is stored afterwards.
            ctx.R0 = 0xffffc3ff;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = 0x7;
            ctx.R0 = ctx.R0 << 10;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R4;
            uint rd_1768 = ctx.R0;
            uint rn_1769 = 0xac;
            uint lr_1770 = rd_1768 + rn_1769;
            ctx.C = (lr_1770 < rd_1768);
            ctx.V = (((rd_1768 ^ lr_1770) & (rn_1769 ^ lr_1770)) & (1u << 31)) != 0;
            ctx.R0 = lr_1770;
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            uint rd_1071 = 0x0;
            ctx.N = ((int)rd_1071 < 0); ctx.Z = (rd_1071 == 0);
            ctx.R0 = rd_1071;
            Scheduler.Cycles += CPUTiming.JumpCycles(34431636, true); goto L_020d6294;
        L_020d65a8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432416, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34438244, true);
            ctx.R14 = 34432429;
            Recomp.PushActiveCall(34432428);
            Funcs.FUN_020D7C64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432428)) return;
        L_020d65ac:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432416, 2, true);
            uint rd_1771 = ctx.R0;
            uint rn_1772 = 0x5;
            uint lr_1773 = rd_1771 - rn_1772;
            ctx.N = ((int)lr_1773 < 0); ctx.Z = (lr_1773 == 0); ctx.C = (rd_1771 >= rn_1772);
            ctx.V = (((rd_1771 ^ rn_1772) & (rd_1771 ^ lr_1773)) & (1u << 31)) != 0;
            // Handler: FUN_020D7C64 must return 5, or the handler takes the default exit with
            // status 1.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432618, true); goto L_020d666a; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34432416, 2, true);
            // R5 = 0 counts occupied slots, R0 = 0 indexes the two slots, and R2 = 0x7a is the
            // slot stride.
            ctx.R0 = ctx.R5;
            ctx.R2 = 0x7a;
        L_020d65b4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432416, 6, true) + CPUTiming.FetchCycles(34432448, 1, true);
            Recomp.NoteBlock(ctx, 34432436);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34432436);
            ctx.R1 = ctx.R0;
            // Slot i's marker is at R4 + i*0x7a + 0xd5, which is +0xd5 for i = 0 and +0x14f for i
            // = 1. Each marker other than 0xff adds 1 to R5, and the shift pair keeps R5 to 16
            // bits.
            uint rd_1774 = ctx.R2 * ctx.R1;
            ctx.R1 = rd_1774;
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R1 = ctx.R1 + 0xd5;
            ctx.R1 = Memory.Read8(ctx.R1);
            uint lr_1777 = ctx.R1 - 0xff;
            ctx.Z = (lr_1777 == 0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432456, true); } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34432448, 3, true);
                ctx.R1 = ctx.R5 + 0x1;
                ctx.R1 = ctx.R1 << 16;
                ctx.R5 = ctx.R1 >> 16;
            }
        L_020d65c8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432448, 3, true);
            ctx.R0 = ctx.R0 + 0x1;
            uint rd_1778 = ctx.R0;
            uint rn_1779 = 0x2;
            uint lr_1780 = rd_1778 - rn_1779;
            ctx.N = ((int)lr_1780 < 0); ctx.V = (((rd_1778 ^ rn_1779) & (rd_1778 ^ lr_1780)) & (1u << 31)) != 0;
            // The loop runs only for R0 = 0 and R0 = 1.
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(34432436, true); goto L_020d65b4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34432448, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xb9;
            ctx.R0 = Memory.Read8(ctx.R0);
            // If the count equals byte +0xb9, control goes straight to L_020d65f4. Otherwise the
            // timer at +0xae is advanced first.
            uint lr_1072 = ctx.R5 - ctx.R0;
            ctx.Z = (lr_1072 == 0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432500, true); } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34432448, 4, true) + CPUTiming.FetchCycles(34432480, 10, true);
                ctx.R0 = ctx.R4;
                // Adds 1 to the timer halfword at +0xae. Values up to 0x96 << 2 = 600 go to
                // L_020d6660; 601 or more falls through to L_020d65f4.
                ctx.R0 = ctx.R0 + 0xae;
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R1 = ctx.R0 + 0x1;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xae;
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xae;
                ctx.R1 = Loads.Halfword(ctx.R0);
                ctx.R0 = 0x96;
                ctx.R0 = ctx.R0 << 2;
                uint rd_1781 = ctx.R1;
                uint rn_1782 = ctx.R0;
                uint lr_1783 = rd_1781 - rn_1782;
                ctx.Z = (lr_1783 == 0);
                ctx.C = (rd_1781 >= rn_1782);
                if (!ctx.C || ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432608, true); goto L_020d6660; }
            }
        L_020d65f4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432480, 6, true) + CPUTiming.FetchCycles(34432512, 8, true);
            // Resets +0xb9 to 1. If slot 1's marker (R4+0x7a+0xd5 = +0x14f) is not 0xff, byte
            // +0x14e is set to 2 and +0xb9 is raised to 2.
            ctx.R0 = 0x73;
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = ctx.R4 + ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R2 = 0x1;
            ctx.R0 = ctx.R0 + 0xb9;
            Memory.Write8(ctx.R0, (byte)(ctx.R2));
            ctx.R2 = ctx.R4;
            ctx.R2 = ctx.R2 + 0x7a;
            ctx.R0 = ctx.R2;
            ctx.R0 = ctx.R0 + 0xd5;
            ctx.R0 = Memory.Read8(ctx.R0);
            uint lr_1786 = ctx.R0 - 0xff;
            ctx.Z = (lr_1786 == 0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432548, true); } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34432512, 8, true) + CPUTiming.FetchCycles(34432544, 2, true);
                ctx.R0 = 0x2;
                ctx.R2 = ctx.R2 + 0xd4;
                Memory.Write8(ctx.R2, (byte)(ctx.R0));
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xb9;
                ctx.R0 = Memory.Read8(ctx.R0);
                ctx.R2 = ctx.R0 + 0x1;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xb9;
                Memory.Write8(ctx.R0, (byte)(ctx.R2));
            }
        L_020d6624:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432544, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xb9;
            ctx.R0 = Memory.Read8(ctx.R0);
            uint rd_1787 = ctx.R0;
            uint rn_1788 = 0x1;
            uint lr_1789 = rd_1787 - rn_1788;
            ctx.Z = (lr_1789 == 0); ctx.C = (rd_1787 >= rn_1788);
            // If +0xb9 is at most 1, FUN_020D6E70 is called with R0 = R4 and R1 = 3.
            if (!ctx.C || ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432600, true); goto L_020d6658; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34432544, 9, true) + CPUTiming.FetchCycles(34432576, 1, true);
            // Otherwise the record bytes +0x1cc = 0x64 and +0x1cd = 0 are written, and R4+0xd4 is
            // paired with R4+0x1d0 over 0x7a.
            ctx.R0 = 0x64;
            Memory.Write8(ctx.R1, (byte)(ctx.R0));
            ctx.R0 = 0x0;
            Memory.Write8(ctx.R1 + 0x1, (byte)(ctx.R0));
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xd4;
            uint rd_1790 = ctx.R1;
            uint rn_1791 = 0x4;
            uint lr_1792 = rd_1790 + rn_1791;
            ctx.C = (lr_1792 < rd_1790);
            ctx.V = (((rd_1790 ^ lr_1792) & (rn_1791 ^ lr_1792)) & (1u << 31)) != 0;
            ctx.R1 = lr_1792;
            uint rd_1793 = 0x7a;
            ctx.N = ((int)rd_1793 < 0); ctx.Z = (rd_1793 == 0);
            ctx.R2 = rd_1793;
            Scheduler.Cycles += 2;
            ctx.R14 = 34432579;
            Recomp.PushActiveCall(34432578);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432578)) return;
        L_020d6642:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432576, 11, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xac;
            ctx.R1 = Loads.Halfword(ctx.R0);
            // Sets bit 3 (0x8) of +0xac and stores state 0xf directly at +0x4.
            ctx.R0 = 0x8;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xac;
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            ctx.R0 = 0xf;
            Memory.Write32(ctx.R4 + 0x4, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34432608, true); goto L_020d6660;
        L_020d6658:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432576, 4, true);
            uint rd_1794 = ctx.R4;
            uint rn_1795 = 0x0;
            uint lr_1796 = rd_1794 + rn_1795;
            ctx.C = (lr_1796 < rd_1794);
            ctx.V = (((rd_1794 ^ lr_1796) & (rn_1795 ^ lr_1796)) & (1u << 31)) != 0;
            ctx.R0 = lr_1796;
            uint rd_1797 = 0x3;
            ctx.N = ((int)rd_1797 < 0); ctx.Z = (rd_1797 == 0);
            ctx.R1 = rd_1797;
            Scheduler.Cycles += CPUTiming.JumpCycles(34434672, true);
            ctx.R14 = 34432609;
            Recomp.PushActiveCall(34432608);
            Funcs.FUN_020D6E70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432608)) return;
        L_020d6660:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432608, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xb9;
            ctx.R0 = Memory.Read8(ctx.R0);
            uint rd_1798 = ctx.R0;
            uint rn_1799 = 0x1;
            uint lr_1800 = rd_1798 - rn_1799;
            ctx.N = ((int)lr_1800 < 0); ctx.Z = (lr_1800 == 0); ctx.C = (rd_1798 >= rn_1799);
            ctx.V = (((rd_1798 ^ rn_1799) & (rd_1798 ^ lr_1800)) & (1u << 31)) != 0;
            // A count above 1 calls FUN_020D8018 with R4+0x1c8. Both this path and the one that
            // skips the call end at the status store with 1.
            if (ctx.C && !ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432620, true); goto L_020d666c; }
        L_020d666a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432608, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34432924, true); goto L_020d679c;
        L_020d666c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432608, 5, true);
            Recomp.NoteBlock(ctx, 34432620);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34432620);
            ctx.R0 = 0x72;
            ctx.R0 = ctx.R0 << 2;
            uint rd_1073 = ctx.R4;
            uint rn_1074 = ctx.R0;
            uint lr_1075 = rd_1073 + rn_1074;
            ctx.N = ((int)lr_1075 < 0); ctx.Z = (lr_1075 == 0); ctx.C = (lr_1075 < rd_1073);
            ctx.V = (((rd_1073 ^ lr_1075) & (rn_1074 ^ lr_1075)) & (1u << 31)) != 0;
            ctx.R0 = lr_1075;
            Scheduler.Cycles += CPUTiming.JumpCycles(34439192, true);
            ctx.R14 = 34432631;
            Recomp.PushActiveCall(34432630);
            Funcs.FUN_020D8018(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432630)) return;
        L_020d6676:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432608, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34432924, true); goto L_020d679c;
        L_020d6678:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432608, 4, true) + CPUTiming.FetchCycles(34432640, 1, true);
            // Handler: R7 = R4+0x1cc, R5 = 0 as the slot index, and R1 = R6 = 1 as the running
            // match flag.
            ctx.R0 = 0x73;
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = ctx.R6;
            ctx.R7 = ctx.R4 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34432694, true); goto L_020d66b6;
        L_020d6682:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432640, 7, true);
            Recomp.NoteBlock(ctx, 34432642);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34432642);
            ctx.R0 = 0x7a;
            // Reads slot R5's marker at R4 + R5*0x7a + 0xd5. A 0xff marker leaves R1 unchanged, so
            // if both markers are 0xff the match path runs.
            uint rd_1076 = ctx.R5 * ctx.R0;
            ctx.R0 = rd_1076;
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R0 = ctx.R0 + 0xd5;
            ctx.R0 = Memory.Read8(ctx.R0);
            uint rd_1801 = ctx.R0;
            uint rn_1802 = 0xff;
            uint lr_1803 = rd_1801 - rn_1802;
            ctx.N = ((int)lr_1803 < 0); ctx.Z = (lr_1803 == 0); ctx.C = (rd_1801 >= rn_1802);
            ctx.V = (((rd_1801 ^ rn_1802) & (rd_1801 ^ lr_1803)) & (1u << 31)) != 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432688, true); goto L_020d66b0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34432640, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34439168, true);
            ctx.R14 = 34432661;
            Recomp.PushActiveCall(34432660);
            // Otherwise the marker is passed to FUN_020D8000, and a zero result clears R1.
            Funcs.FUN_020D8000(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432660)) return;
        L_020d6694:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432640, 2, true);
            ctx.Z = (ctx.R0 == 0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432686, true); goto L_020d66ae; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34432640, 4, true);
            // A nonzero result matches when its bytes at +4 and +5 equal the record bytes at
            // +0x1cc and +0x1cd. A match sets R1 = 1, and any difference clears it.
            ctx.R2 = Memory.Read8(ctx.R7);
            ctx.R1 = Memory.Read8(ctx.R0 + 0x4);
            uint lr_1806 = ctx.R2 - ctx.R1;
            ctx.Z = (lr_1806 == 0);
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432684, true); } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34432672, 4, true);
                ctx.R1 = Memory.Read8(ctx.R7 + 0x1);
                ctx.R0 = Memory.Read8(ctx.R0 + 0x5);
                uint lr_1077 = ctx.R1 - ctx.R0;
                ctx.Z = (lr_1077 == 0);
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432684, true); } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34432672, 2, true);
                    ctx.R1 = 0x1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34432688, true); goto L_020d66b0;
                }
            }
        L_020d66ac:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432672, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34432686, true);
        L_020d66ae:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432672, 1, true);
            ctx.R1 = 0x0;
        L_020d66b0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432672, 3, true);
            // Increments the 16-bit index; the shift pair wraps 0xffff to 0.
            ctx.R0 = ctx.R5 + 0x1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R5 = ctx.R0 >> 16;
        L_020d66b6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432672, 2, true);
            uint rd_1807 = ctx.R5;
            uint rn_1808 = 0x2;
            ctx.C = (rd_1807 >= rn_1808);
            // The loop ends once R5 reaches 2 (unsigned) or R1 becomes 0.
            if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(34432702, true); } else { Scheduler.Cycles += CPUTiming.FetchCycles(34432672, 2, true); ctx.Z = (ctx.R1 == 0); if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432642, true); goto L_020d6682; } }
        L_020d66be:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432672, 1, true) + CPUTiming.FetchCycles(34432704, 1, true);
            ctx.Z = (ctx.R1 == 0);
            // With no match, control goes to L_020d6704, which calls FUN_020D8018 and then stores
            // status 1.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432772, true); goto L_020d6704; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34432704, 6, true);
            // On a match, record byte +0x1cd increases; a byte of 0xff wraps to 0. When it reaches
            // 2, both record bytes become 0x37, bit 7 (0x80) of +0xac is set, +0xae is reset and
            // state 0x10 is stored.
            ctx.R0 = Memory.Read8(ctx.R7 + 0x1);
            ctx.R0 = ctx.R0 + 0x1;
            Memory.Write8(ctx.R7 + 0x1, (byte)(ctx.R0));
            ctx.R3 = Memory.Read8(ctx.R7 + 0x1);
            uint lr_1812 = ctx.R3 - 0x2;
            ctx.Z = (lr_1812 == 0);
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432754, true); } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34432704, 9, true) + CPUTiming.FetchCycles(34432736, 9, true);
                ctx.R0 = 0x37;
                Memory.Write8(ctx.R7, (byte)(ctx.R0));
                Memory.Write8(ctx.R7 + 0x1, (byte)(ctx.R0));
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xac;
                ctx.R1 = Loads.Halfword(ctx.R0);
                ctx.R0 = 0x80;
                ctx.R1 = ctx.R1 | ctx.R0;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xac;
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                ctx.R0 = ctx.R4;
                ctx.R1 = 0x0;
                ctx.R0 = ctx.R0 + 0xae;
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                ctx.R0 = 0x10;
                Memory.Write32(ctx.R4 + 0x4, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34432772, true); goto L_020d6704;
            }
        L_020d66f2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432736, 7, true) + CPUTiming.FetchCycles(34432768, 2, true);
            ctx.R1 = ctx.R4;
            ctx.R2 = 0x7a;
            ctx.R0 = ctx.R3;
            ctx.R1 = ctx.R1 + 0xd4;
            // Below 2, the new count n selects slot n, and R4+0xd4 + n*0x7a is paired with
            // R4+0x1d0 over 0x7a. For example, n = 1 gives R4+0x14e.
            uint rd_1078 = ctx.R2 * ctx.R0;
            ctx.R0 = rd_1078;
            ctx.R0 = ctx.R1 + ctx.R0;
            uint rd_1079 = ctx.R7;
            uint rn_1080 = 0x4;
            uint lr_1081 = rd_1079 + rn_1080;
            ctx.N = ((int)lr_1081 < 0); ctx.Z = (lr_1081 == 0); ctx.C = (lr_1081 < rd_1079);
            ctx.V = (((rd_1079 ^ lr_1081) & (rn_1080 ^ lr_1081)) & (1u << 31)) != 0;
            ctx.R1 = lr_1081;
            Scheduler.Cycles += 2;
            ctx.R14 = 34432773;
            Recomp.PushActiveCall(34432772);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432772)) return;
        L_020d6704:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432768, 1, true);
            // Joins the FUN_020D8018 call that this handler shares with the slot-count handler.
            Scheduler.Cycles += CPUTiming.JumpCycles(34432620, true); goto L_020d666c;
        L_020d6706:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432768, 4, true);
            uint rd_1082 = ctx.R4;
            uint rn_1083 = 0x0;
            uint lr_1084 = rd_1082 + rn_1083;
            ctx.N = ((int)lr_1084 < 0); ctx.Z = (lr_1084 == 0); ctx.C = (lr_1084 < rd_1082);
            ctx.V = (((rd_1082 ^ lr_1084) & (rn_1083 ^ lr_1084)) & (1u << 31)) != 0;
            ctx.R0 = lr_1084;
            // Handler: clears the word at SP+0xc and runs FUN_020D60AC with R0 = R4 first.
            Memory.Write32(ctx.R13 + 0xc, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(34431148, true);
            ctx.R14 = 34432783;
            Recomp.PushActiveCall(34432782);
            Funcs.FUN_020D60AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432782)) return;
        L_020d670e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432768, 3, true);
            // Sets R5 = 1 as the index and R7 = SP+0xc.
            ctx.R5 = ctx.R6;
            ctx.R7 = ctx.R13 + 0xc;
            Scheduler.Cycles += CPUTiming.JumpCycles(34432804, true); goto L_020d6724;
        L_020d6714:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432768, 5, true);
            Recomp.NoteBlock(ctx, 34432788);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34432788);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5;
            uint rd_1813 = ctx.R7;
            uint rn_1814 = 0x0;
            uint lr_1815 = rd_1813 + rn_1814;
            ctx.N = ((int)lr_1815 < 0); ctx.Z = (lr_1815 == 0); ctx.C = (lr_1815 < rd_1813);
            ctx.V = (((rd_1813 ^ lr_1815) & (rn_1814 ^ lr_1815)) & (1u << 31)) != 0;
            ctx.R2 = lr_1815;
            Scheduler.Cycles += CPUTiming.JumpCycles(34432940, true);
            ctx.R14 = 34432799;
            Recomp.PushActiveCall(34432798);
            // FUN_020D67AC receives R4, index R5 and the address of SP+0xc, which it can fill in.
            Funcs.FUN_020D67AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432798)) return;
        L_020d671e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432768, 1, true) + CPUTiming.FetchCycles(34432800, 2, true);
            ctx.R0 = ctx.R5 + 0x1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R5 = ctx.R0 >> 16;
        L_020d6724:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432800, 2, true);
            uint rd_1816 = ctx.R5;
            uint rn_1817 = 0x2;
            uint lr_1818 = rd_1816 - rn_1817;
            ctx.Z = (lr_1818 == 0);
            ctx.C = (rd_1816 >= rn_1817);
            // FUN_020D67AC is called for R5 = 1 and R5 = 2 while the word at SP+0xc stays zero.
            // The loop exits early as soon as the word is nonzero.
            if (ctx.C && !ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432814, true); } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34432800, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0xc);
                ctx.Z = (ctx.R0 == 0);
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432788, true); goto L_020d6714; }
            }
        L_020d672e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432800, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0xc);
            uint rd_1819 = ctx.R0;
            uint rn_1820 = 0x0;
            uint lr_1821 = rd_1819 - rn_1820;
            ctx.N = ((int)lr_1821 < 0); ctx.Z = (lr_1821 == 0); ctx.C = (rd_1819 >= rn_1820);
            ctx.V = (((rd_1819 ^ rn_1820) & (rd_1819 ^ lr_1821)) & (1u << 31)) != 0;
            // A nonzero word ends the handler with status 1 and no other change.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432924, true); goto L_020d679c; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34432800, 6, true) + CPUTiming.FetchCycles(34432832, 6, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xae;
            ctx.R0 = Loads.Halfword(ctx.R0);
            // If the word is still zero, +0xae counts up. Values up to 0x3c (60) end the handler;
            // above 60 the timer is reset and the record regions are cleared.
            ctx.R1 = ctx.R0 + 0x1;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xae;
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xae;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint rd_1822 = ctx.R0;
            uint rn_1823 = 0x3c;
            uint lr_1824 = rd_1822 - rn_1823;
            ctx.N = ((int)lr_1824 < 0); ctx.Z = (lr_1824 == 0); ctx.C = (rd_1822 >= rn_1823);
            ctx.V = (((rd_1822 ^ rn_1823) & (rd_1822 ^ lr_1824)) & (1u << 31)) != 0;
            if (!ctx.C || ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34432924, true); goto L_020d679c; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34432832, 10, true) + CPUTiming.FetchCycles(34432864, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 0x0;
            ctx.R0 = ctx.R0 + 0xae;
            // Sets +0xae to 0 and byte +0xbb to 0.
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            ctx.R0 = ctx.R4;
            ctx.R7 = 0x73;
            ctx.R0 = ctx.R0 + 0xbb;
            Memory.Write8(ctx.R0, (byte)(ctx.R1));
            ctx.R7 = ctx.R7 << 2;
            uint rd_1825 = ctx.R4;
            uint rn_1826 = ctx.R7;
            uint lr_1827 = rd_1825 + rn_1826;
            ctx.C = (lr_1827 < rd_1825);
            ctx.V = (((rd_1825 ^ lr_1827) & (rn_1826 ^ lr_1827)) & (1u << 31)) != 0;
            ctx.R0 = lr_1827;
            ctx.R1 = 0x0;
            ctx.R2 = 0xc8;
            uint rd_1828 = 0xc8;
            ctx.N = ((int)rd_1828 < 0); ctx.Z = (rd_1828 == 0);
            ctx.R5 = rd_1828;
            Scheduler.Cycles += 2;
            ctx.R14 = 34432875;
            Recomp.PushActiveCall(34432874);
            // Uses the zero pattern over three adjacent regions: R4+0x1cc for 0xc8, R4+0x294
            // (0x1cc+0xc8) for 0x198 (0xc8+0xd0), and R4+0x42c for 0x198. Together they span
            // +0x1cc up to +0x5c4.
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432874)) return;
        L_020d676a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432864, 8, true);
            ctx.R0 = ctx.R7;
            ctx.R0 = ctx.R0 + 0xc8;
            ctx.R5 = ctx.R5 + 0xd0;
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R1 = 0x0;
            uint rd_1829 = ctx.R5;
            uint rn_1830 = 0x0;
            uint lr_1831 = rd_1829 + rn_1830;
            ctx.N = ((int)lr_1831 < 0); ctx.Z = (lr_1831 == 0); ctx.C = (lr_1831 < rd_1829);
            ctx.V = (((rd_1829 ^ lr_1831) & (rn_1830 ^ lr_1831)) & (1u << 31)) != 0;
            ctx.R2 = lr_1831;
            Scheduler.Cycles += 2;
            ctx.R14 = 34432891;
            Recomp.PushActiveCall(34432890);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432890)) return;
        L_020d677a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432864, 3, true) + CPUTiming.FetchCycles(34432896, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34432932);
            ctx.R0 = 0x42c;
            ctx.R1 = 0x0;
            ctx.R0 = ctx.R4 + ctx.R0;
            uint rd_1832 = ctx.R5;
            uint rn_1833 = 0x0;
            uint lr_1834 = rd_1832 + rn_1833;
            ctx.N = ((int)lr_1834 < 0); ctx.Z = (lr_1834 == 0); ctx.C = (lr_1834 < rd_1832);
            ctx.V = (((rd_1832 ^ lr_1834) & (rn_1833 ^ lr_1834)) & (1u << 31)) != 0;
            ctx.R2 = lr_1834;
            Scheduler.Cycles += 2;
            ctx.R14 = 34432903;
            Recomp.PushActiveCall(34432902);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432902)) return;
        L_020d6786:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432896, 7, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xb8;
            // 0x1cc - 4 = 0x1c8, so that byte receives byte +0xb8. State 0x11 is then stored.
            ctx.R1 = Memory.Read8(ctx.R0);
            uint rd_1835 = ctx.R7;
            uint rn_1836 = 0x4;
            uint lr_1837 = rd_1835 - rn_1836;
            ctx.C = (rd_1835 >= rn_1836);
            ctx.V = (((rd_1835 ^ rn_1836) & (rd_1835 ^ lr_1837)) & (1u << 31)) != 0;
            ctx.R0 = lr_1837;
            Memory.Write8(ctx.R4 + ctx.R0, (byte)(ctx.R1));
            uint rd_1085 = 0x11;
            ctx.N = ((int)rd_1085 < 0); ctx.Z = (rd_1085 == 0);
            ctx.R0 = rd_1085;
            Scheduler.Cycles += CPUTiming.JumpCycles(34431636, true); goto L_020d6294;
        L_020d6794:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432896, 3, true);
            uint rd_1086 = ctx.R4;
            uint rn_1087 = 0x0;
            uint lr_1088 = rd_1086 + rn_1087;
            ctx.N = ((int)lr_1088 < 0); ctx.Z = (lr_1088 == 0); ctx.C = (lr_1088 < rd_1086);
            ctx.V = (((rd_1086 ^ lr_1088) & (rn_1087 ^ lr_1088)) & (1u << 31)) != 0;
            ctx.R0 = lr_1088;
            Scheduler.Cycles += CPUTiming.JumpCycles(34431148, true);
            ctx.R14 = 34432923;
            Recomp.PushActiveCall(34432922);
            // Handler: runs FUN_020D60AC with R0 = R4, then stores status 4 and leaves the state
            // unchanged.
            Funcs.FUN_020D60AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34432922)) return;
        L_020d679a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432896, 1, true);
            uint rd_1089 = 0x4;
            ctx.N = ((int)rd_1089 < 0); ctx.Z = (rd_1089 == 0);
            ctx.R6 = rd_1089;
        L_020d679c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34432896, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34432936);
            ctx.R0 = 0x62c;
            // Status store shared by most paths: writes R6 to +0x62c, with the offset loaded from
            // a literal.
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R6);
        L_020d67a0:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34432928, 2, true);
            // Frees the 0x1c-byte frame and pops R4–R7 and the saved return address from the five
            // words pushed at entry. SP then moves past them.
            ctx.R13 = ctx.R13 + 0x1c;
            uint rd_1838 = ctx.R13;
            uint lr_1839 = rd_1838;
            ctx.R4 = Memory.Read32(lr_1839);
            ctx.R5 = Memory.Read32(lr_1839 + 0x4);
            ctx.R6 = Memory.Read32(lr_1839 + 0x8);
            ctx.R7 = Memory.Read32(lr_1839 + 0xc);
            uint rv_1840 = Memory.Read32(lr_1839 + 0x10);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(lr_1839, 5, false);
            ctx.R13 = rd_1838 + 0x14;
            Scheduler.Cycles += CPUTiming.JumpCycles(rv_1840, (rv_1840 & 1u) != 0);
            // Normal case: the popped return address equals the caller's R14 as it was at entry.
            if ((rv_1840 & ~1u) == lr) goto L_return;
            // If the popped value names a label inside this function, execution continues at that
            // label.
            switch (rv_1840 & ~1u) {
                case 34431542u: goto L_020d6236;
                case 34431598u: goto L_020d626e;
                case 34431604u: goto L_020d6274;
                case 34431636u: goto L_020d6294;
                case 34431640u: goto L_020d6298;
                case 34431686u: goto L_020d62c6;
                case 34431688u: goto L_020d62c8;
                case 34431998u: goto L_020d63fe;
                case 34432076u: goto L_020d644c;
                case 34432094u: goto L_020d645e;
                case 34432096u: goto L_020d6460;
                case 34432104u: goto L_020d6468;
                case 34432152u: goto L_020d6498;
                case 34432158u: goto L_020d649e;
                case 34432184u: goto L_020d64b8;
                case 34432216u: goto L_020d64d8;
                case 34432236u: goto L_020d64ec;
                case 34432240u: goto L_020d64f0;
                case 34432256u: goto L_020d6500;
                case 34432276u: goto L_020d6514;
                case 34432294u: goto L_020d6526;
                case 34432302u: goto L_020d652e;
                case 34432324u: goto L_020d6544;
                case 34432346u: goto L_020d655a;
                case 34432368u: goto L_020d6570;
                case 34432424u: goto L_020d65a8;
                case 34432436u: goto L_020d65b4;
                case 34432456u: goto L_020d65c8;
                case 34432500u: goto L_020d65f4;
                case 34432548u: goto L_020d6624;
                case 34432600u: goto L_020d6658;
                case 34432608u: goto L_020d6660;
                case 34432618u: goto L_020d666a;
                case 34432620u: goto L_020d666c;
                case 34432632u: goto L_020d6678;
                case 34432642u: goto L_020d6682;
                case 34432684u: goto L_020d66ac;
                case 34432686u: goto L_020d66ae;
                case 34432688u: goto L_020d66b0;
                case 34432694u: goto L_020d66b6;
                case 34432702u: goto L_020d66be;
                case 34432754u: goto L_020d66f2;
                case 34432772u: goto L_020d6704;
                case 34432774u: goto L_020d6706;
                case 34432788u: goto L_020d6714;
                case 34432804u: goto L_020d6724;
                case 34432814u: goto L_020d672e;
                case 34432916u: goto L_020d6794;
                case 34432924u: goto L_020d679c;
                case 34432928u: goto L_020d67a0;
            }
            // 34431522 + 1418 = 34432940, the entry of FUN_020D67AC. Any unmatched target between
            // those addresses raises JumpError.
            if ((rv_1840 & ~1u) - 34431522u < 1418u) throw Recomp.JumpError("FUN_020D6220", 34432930u, rv_1840);
            uint rv_1841 = ctx.R14;
            // Any other target runs through IndirectJump, then TailJump with the R14 value read
            // just before it and the entry lr.
            Recomp.IndirectJump(ctx, rv_1840);
            Recomp.TailJump(ctx, rv_1841, lr);
        // CPSR bit 5, the Thumb state bit, is set from bit 0 of the popped return address. An odd
        // address resumes in Thumb state and an even one in ARM state.
        L_return:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((rv_1840 & 1u) << 5), 255);
        }
    }
}

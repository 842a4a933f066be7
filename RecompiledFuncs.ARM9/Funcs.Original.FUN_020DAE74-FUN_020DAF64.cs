/*
 * Six routines run against a shared RecompContext that holds the registers, flags and CPSR, and
 * they use Memory and the Scheduler cycle counter. FUN_020DAE94 clears three bytes at base
 * 36168492 and calls helpers on nearby ranges. It passes FUN_020DAE74's entry, with bit 0 set
 * (34451061), to FUN_020DC218, and stores 0 or 1 at base+4 depending on the incoming R0.
 * FUN_020DAF4C and FUN_020DAF58 read back two of the cleared bytes, FUN_020DAF64 turns an index
 * into a 64-byte-stride address, and FUN_020DAF44 forwards to a fixed address. Every routine
 * charges cycles, services due events, then returns or leaves through IndirectJump/TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // Entry: FUN_020DAE74 (0x020DAE74), end bound: FUN_020DAE94 (0x020DAE94)
        public static void FUN_020DAE74(RecompContext ctx) {
            // Dispatches on R0 through a byte offset table. Unsigned values above 5 go straight to
            // the epilogue; values 0..5 read an offset that chooses between calling FUN_02026CE8
            // with R1 as its R0, or going directly to the epilogue.
            Recomp.NoteEntry(34451060);
            // This is the entry return address with the Thumb bit cleared; the epilogue compares
            // the popped return value against it to tell a plain return from an indirect jump.
            uint jt0418 = ctx.R14 & ~1u;
            // An unwind can re-enter the routine at one of its two labels, 34451084 or 34451090,
            // without running the prologue or pushing the frame again.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34451084)) goto L0418_LOAD_R3;
                if (Recomp.TakePendingResume(34451090)) goto L0418_CHOOSE;
            }
            // The fetch cost of the entry block is charged first, so any event that has become due
            // runs before the body touches registers or memory.
            Scheduler.Cycles += CPUTiming.FetchCycles(34451040, 3, true);
            Recomp.NoteBlock(ctx, 34451060);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34451060);
            }
            // Pushes an 8-byte frame: R3 at SP-8 and the return address at SP-4. SP is lowered
            // only after both stores, and L0418_CHOOSE pops the same two slots.
            uint jt0422 = ctx.R13;
            uint jt0423 = jt0422 - 8;
            Memory.Write32(jt0423, ctx.R3);
            Memory.Write32(jt0423 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(jt0423, 2, true);
            ctx.R13 = jt0422 - 8;
            // Compares R0 with 5 and sets NZCV as CMP does; the branch is taken on unsigned higher
            // (C set, Z clear). Example: R0=6 gives C=1, Z=0 and skips the table; R0=5 gives Z=1
            // and uses it; R0=0xFFFFFFFF also counts as higher.
            uint jt0428 = ctx.R0;
            uint jt0429 = 5u;
            uint jt0430 = jt0428 - jt0429;
            ctx.N = (int)jt0430 < 0;
            ctx.Z = jt0430 == 0;
            ctx.C = jt0428 >= jt0429;
            ctx.V = (((jt0428 ^ jt0429) & (jt0428 ^ jt0430)) >> 31) != 0;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34451090, true);
                goto L0418_CHOOSE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34451040, 3, true) + CPUTiming.FetchCycles(34451072, 3, true);
            // Table lookup: R0 becomes 34451072 + R0 and the byte at R0+6 is read, so entry i sits
            // at 34451078 + i. Example: R0=2 reads address 34451080.
            uint jt0434 = ctx.R0;
            uint jt0435 = 0u;
            uint jt0436 = jt0434 + jt0435;
            ctx.V = (((jt0434 ^ jt0436) & (jt0435 ^ jt0436)) >> 31) != 0;
            ctx.R0 = jt0436;
            ctx.R0 = ctx.R0 + 34451072;
            ctx.R0 = Memory.Read8(ctx.R0 + 6);
            // Shifting left and then arithmetic-right by 16 sign-extends a halfword, but the value
            // read is a byte, so the result stays 0..255 and N stays clear.
            ctx.R0 = ctx.R0 << 16;
            uint jt0440 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)jt0440 < 0;
            ctx.Z = jt0440 == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = jt0440;
            // The target is 34451080 plus the offset. Offset 4 lands on 34451084 (L0418_LOAD_R3),
            // offset 10 lands on 34451090 (L0418_CHOOSE), and any other target raises SwitchError.
            uint jt0441 = 34451080u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(jt0441, true);
            uint jt0442 = jt0441 & ~1u;
            switch (jt0442) {
                case 34451084: goto L0418_LOAD_R3;
                case 34451090: goto L0418_CHOOSE;
            }
            throw Recomp.SwitchError("FUN_020DAE74", 34451076, jt0441);
            L0418_LOAD_R3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34451072, 3, true);
            // R0 takes R1, with flags set as for adding zero. R14 is set to 34451091, which is the
            // return point 34451090 with bit 0 set.
            uint jt0445 = ctx.R1;
            uint jt0446 = 0u;
            uint jt0447 = jt0445 + jt0446;
            ctx.N = (int)jt0447 < 0;
            ctx.Z = jt0447 == 0;
            ctx.C = jt0447 < jt0445;
            ctx.V = (((jt0445 ^ jt0447) & (jt0446 ^ jt0447)) >> 31) != 0;
            ctx.R0 = jt0447;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384, true);
            ctx.R14 = 34451091;
            // The active call is bracketed by its return address. If an unwind is in progress and
            // cannot resume here, the routine returns at once so the unwind carries on outward.
            Recomp.PushActiveCall(34451090);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34451090)) return;
            L0418_CHOOSE:;
            uint jt0448, jt0449, jt0450;
            // Epilogue pop: R3 and the return value come from the frame and SP rises by 8. A
            // popped value that names one of this routine's labels is followed in place: 34451084
            // reruns the call, and 34451090 pops again.
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34451072, 1, true);
                jt0448 = ctx.R13;
                jt0449 = jt0448;
                ctx.R3 = Memory.Read32(jt0449);
                jt0450 = Memory.Read32(jt0449 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(jt0449, 2, false);
                ctx.R13 = jt0448 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(jt0450, (jt0450 & 1) != 0);
                // A popped value equal to the entry LR, ignoring bit 0, is an ordinary return.
                if ((jt0450 & ~1u) == jt0418) goto L0418_RESTORE;
                jt0442 = jt0450 & ~1u;
                if (jt0442 == 34451084) goto L0418_LOAD_R3;
            } while (jt0442 == 34451090);
            // Any other target inside 34451062..34451091, this routine's own body, has no label to
            // land on and raises JumpError.
            if ((jt0450 & ~1u) - 34451062u < 30u) throw Recomp.JumpError("FUN_020DAE74", 34451090, jt0450);
            // Otherwise control leaves through IndirectJump to the popped address, and TailJump
            // receives the current R14 and the entry return address.
            uint jt0451 = ctx.R14;
            Recomp.IndirectJump(ctx, jt0450);
            Recomp.TailJump(ctx, jt0451, jt0418);
            L0418_RESTORE:;
            // CPSR bit 5 (Thumb state) is taken from bit 0 of the popped value, so an odd return
            // address continues in Thumb state and an even one in ARM state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jt0450 & 1) << 5), 0xFF);
        }
        // Entry: FUN_020DAE94 (0x020DAE94), end bound: FUN_020DAF44 (0x020DAF44)
        public static void FUN_020DAE94(RecompContext ctx) {
            // Sets up state around base 36168492 through a fixed sequence of helper calls, then
            // makes a zero test on the incoming R0. R5 holds that argument across the first four
            // calls; R4 and R7 hold addresses, and R6 holds the zero used for stores.
            Recomp.NoteEntry(34451092);
            uint jt0452 = ctx.R14 & ~1u;
            // Twelve resume points, one for each call return or branch label, let an unwind
            // re-enter the body without pushing the 32-byte frame a second time.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34451112)) goto L0418_RESUME_R14;
                if (Recomp.TakePendingResume(34451124)) goto L0418_RESUME_R97;
                if (Recomp.TakePendingResume(34451136)) goto L0418_RESUME_R103;
                if (Recomp.TakePendingResume(34451144)) goto L0418_RESUME_R37;
                if (Recomp.TakePendingResume(34451152)) goto L0418_RESUME_R4;
                if (Recomp.TakePendingResume(34451170)) goto L0418_RESUME_R95;
                if (Recomp.TakePendingResume(34451172)) goto L0418_LOAD_R32;
                if (Recomp.TakePendingResume(34451174)) goto L0418_RESUME_R16;
                if (Recomp.TakePendingResume(34451186)) goto L0418_RESUME_R66;
                if (Recomp.TakePendingResume(34451196)) goto L0418_RESUME_R40;
                if (Recomp.TakePendingResume(34451220)) goto L0418_RESUME_R62;
                if (Recomp.TakePendingResume(34451224)) goto L0418_RESUME_R98;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34451072, 6, true) + CPUTiming.FetchCycles(34451104, 4, true);
            Recomp.NoteBlock(ctx, 34451092);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34451092);
            }
            // Pushes R1-R7 and R14 into a 32-byte frame. The R1..R3 slots at SP, SP+4 and SP+8 are
            // later overwritten with outgoing stack arguments, so the final pop loads whatever
            // those slots then hold into R1..R3, not their entry values.
            uint jt0456 = ctx.R13;
            uint jt0457 = jt0456 - 32;
            Memory.Write32(jt0457, ctx.R1);
            Memory.Write32(jt0457 + 4, ctx.R2);
            Memory.Write32(jt0457 + 8, ctx.R3);
            Memory.Write32(jt0457 + 12, ctx.R4);
            Memory.Write32(jt0457 + 16, ctx.R5);
            Memory.Write32(jt0457 + 20, ctx.R6);
            Memory.Write32(jt0457 + 24, ctx.R7);
            Memory.Write32(jt0457 + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(jt0457, 8, true);
            ctx.R13 = jt0456 - 32;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451228);
            // R4 is the base 36168492, R6 is the zero that gets stored, and R5 keeps the incoming
            // R0 for the test after the calls.
            ctx.R4 = 36168492;
            ctx.R6 = 0;
            uint jt0465 = ctx.R0;
            uint jt0466 = 0u;
            uint jt0467 = jt0465 + jt0466;
            ctx.N = (int)jt0467 < 0;
            ctx.Z = jt0467 == 0;
            ctx.C = jt0467 < jt0465;
            ctx.V = (((jt0465 ^ jt0467) & (jt0466 ^ jt0467)) >> 31) != 0;
            ctx.R5 = jt0467;
            // Clears the bytes at base+2, base and base+1; FUN_020DAF4C reads base+2 back and
            // FUN_020DAF58 reads base.
            Memory.Write8(ctx.R4 + 2, (byte)ctx.R6);
            Memory.Write8(ctx.R4, (byte)ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451232);
            // R0 = 36168504 (base+12) is the only register set up before FUN_02004AEC.
            ctx.R0 = 36168504;
            Memory.Write8(ctx.R4 + 1, (byte)ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(33573612, true);
            ctx.R14 = 34451113;
            Recomp.PushActiveCall(34451112);
            Funcs.FUN_02004AEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34451112)) return;
            L0418_RESUME_R14:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34451104, 6, true);
            // FUN_01FF97D0 gets R0 = 0, R1 = 36168656 and R2 = 6 << 6 = 384. The range
            // 36168656..36169039 ends right before 36169040, the base that FUN_020DAF64 uses.
            ctx.R2 = 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451236);
            ctx.R1 = 36168656;
            ctx.R0 = 0;
            uint jt0472 = ctx.R2 << 6;
            ctx.N = (int)jt0472 < 0;
            ctx.Z = jt0472 == 0;
            ctx.C = (ctx.R2 & 0x4000000) != 0;
            ctx.R2 = jt0472;
            Scheduler.Cycles += 2;
            ctx.R14 = 34451125;
            Recomp.PushActiveCall(34451124);
            Funcs.FUN_01FF97D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34451124)) return;
            L0418_RESUME_R97:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34451104, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451240);
            // A second FUN_01FF97D0 call gets R0 = 0, R1 = R7 = 36168512 (base+20) and R2 = 0x48 =
            // 72; R7 keeps that address for the non-zero branch.
            ctx.R7 = 36168512;
            ctx.R0 = 0;
            uint jt0480 = ctx.R7;
            uint jt0481 = 0u;
            uint jt0482 = jt0480 + jt0481;
            ctx.C = jt0482 < jt0480;
            ctx.V = (((jt0480 ^ jt0482) & (jt0481 ^ jt0482)) >> 31) != 0;
            ctx.R1 = jt0482;
            uint jt0484 = 0x48u;
            ctx.N = (int)jt0484 < 0;
            ctx.Z = jt0484 == 0;
            ctx.R2 = jt0484;
            Scheduler.Cycles += 2;
            ctx.R14 = 34451137;
            Recomp.PushActiveCall(34451136);
            Funcs.FUN_01FF97D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34451136)) return;
            L0418_RESUME_R103:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34451136, 4, true);
            // R0 = 10 << 12 = 40960 is passed to FUN_02026998, and its result stays in R0 as the
            // first argument of the next call.
            ctx.R0 = 10;
            uint jt0487 = ctx.R0 << 12;
            ctx.N = (int)jt0487 < 0;
            ctx.Z = jt0487 == 0;
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = jt0487;
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536, true);
            ctx.R14 = 34451145;
            Recomp.PushActiveCall(34451144);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34451144)) return;
            L0418_RESUME_R37:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34451136, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451244);
            // R1 = 34451061 is FUN_020DAE74's entry address 34451060 with bit 0 set; it goes to
            // FUN_020DC218 together with R2 = 2.
            ctx.R1 = 34451061;
            uint jt0490 = 2u;
            ctx.N = (int)jt0490 < 0;
            ctx.Z = jt0490 == 0;
            ctx.R2 = jt0490;
            Scheduler.Cycles += CPUTiming.JumpCycles(34456088, true);
            ctx.R14 = 34451153;
            Recomp.PushActiveCall(34451152);
            Funcs.FUN_020DC218(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34451152)) return;
            L0418_RESUME_R4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34451136, 2, true);
            // Zero test on the saved argument. Zero jumps to L0418_LOAD_R32, which stores R6 (0)
            // at base+4. Non-zero stores 1 there, then calls FUN_0200E468 with R0 = 36168512, R1 =
            // argument and R2 = 64. Both paths join at L0418_RESUME_R16.
            uint jt0496 = ctx.R5;
            ctx.Z = jt0496 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34451172, true);
                goto L0418_LOAD_R32;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34451136, 6, true) + CPUTiming.FetchCycles(34451168, 1, true);
            ctx.R0 = 1;
            Memory.Write32(ctx.R4 + 4, ctx.R0);
            ctx.R0 = ctx.R7;
            uint jt0502 = ctx.R5;
            uint jt0503 = 0u;
            uint jt0504 = jt0502 + jt0503;
            ctx.C = jt0504 < jt0502;
            ctx.V = (((jt0502 ^ jt0504) & (jt0503 ^ jt0504)) >> 31) != 0;
            ctx.R1 = jt0504;
            uint jt0506 = 0x40u;
            ctx.N = (int)jt0506 < 0;
            ctx.Z = jt0506 == 0;
            ctx.R2 = jt0506;
            Scheduler.Cycles += CPUTiming.JumpCycles(33612904, true);
            ctx.R14 = 34451171;
            Recomp.PushActiveCall(34451170);
            Funcs.FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34451170)) return;
            L0418_RESUME_R95:;
            // After the call, the zero store is skipped so that base+4 keeps the 1.
            Scheduler.Cycles += CPUTiming.FetchCycles(34451168, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34451174, true);
            goto L0418_RESUME_R16;
            L0418_LOAD_R32:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34451168, 1, true);
            Memory.Write32(ctx.R4 + 4, ctx.R6);
            L0418_RESUME_R16:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34451168, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451248);
            // R5 is now reused as 36168576 (base+84). FUN_0200E468 gets R0 = 36168576, R1 =
            // 36168504 and R2 = 6, and R5 is kept for the byte store after the next call.
            ctx.R5 = 36168576;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451232);
            ctx.R1 = 36168504;
            uint jt0515 = ctx.R5;
            uint jt0516 = 0u;
            uint jt0517 = jt0515 + jt0516;
            ctx.C = jt0517 < jt0515;
            ctx.V = (((jt0515 ^ jt0517) & (jt0516 ^ jt0517)) >> 31) != 0;
            ctx.R0 = jt0517;
            uint jt0518 = 6u;
            ctx.N = (int)jt0518 < 0;
            ctx.Z = jt0518 == 0;
            ctx.R2 = jt0518;
            Scheduler.Cycles += CPUTiming.JumpCycles(33612904, true);
            ctx.R14 = 34451187;
            Recomp.PushActiveCall(34451186);
            Funcs.FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34451186)) return;
            L0418_RESUME_R66:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34451168, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451240);
            // R4 changes from the base to 36168512. FUN_0200D014 gets R0 = 36168512 and R1 = 71,
            // and R4 is kept as R2 for FUN_020DC3E8.
            ctx.R4 = 36168512;
            ctx.R1 = 71;
            uint jt0524 = ctx.R4;
            uint jt0525 = 0u;
            uint jt0526 = jt0524 + jt0525;
            ctx.N = (int)jt0526 < 0;
            ctx.Z = jt0526 == 0;
            ctx.C = jt0526 < jt0524;
            ctx.V = (((jt0524 ^ jt0526) & (jt0525 ^ jt0526)) >> 31) != 0;
            ctx.R0 = jt0526;
            Scheduler.Cycles += CPUTiming.JumpCycles(33607700, true);
            ctx.R14 = 34451197;
            Recomp.PushActiveCall(34451196);
            Funcs.FUN_0200D014(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34451196)) return;
            L0418_RESUME_R40:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34451168, 2, true) + CPUTiming.FetchCycles(34451200, 10, true);
            // The low byte of FUN_0200D014's result is stored at 36168576 + 7 = 36168583, one byte
            // before 36168584, which is the first stack argument below.
            Memory.Write8(ctx.R5 + 7, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451252);
            ctx.R0 = 36168584;
            ctx.R3 = 72;
            // Outgoing stack arguments overwrite the saved R1..R3 slots: [SP] = 36168584, [SP+4] =
            // 72 and [SP+8] = 34682880.
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451256);
            ctx.R0 = 34682880;
            Memory.Write32(ctx.R13 + 4, ctx.R3);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451260);
            // Register arguments for FUN_020DC3E8 are R0 = 2151677777, R1 = 34450757, R2 =
            // 36168512 and R3 = 72.
            ctx.R0 = 2151677777;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451264);
            ctx.R1 = 34450757;
            uint jt0538 = ctx.R4;
            uint jt0539 = 0u;
            uint jt0540 = jt0538 + jt0539;
            ctx.N = (int)jt0540 < 0;
            ctx.Z = jt0540 == 0;
            ctx.C = jt0540 < jt0538;
            ctx.V = (((jt0538 ^ jt0540) & (jt0539 ^ jt0540)) >> 31) != 0;
            ctx.R2 = jt0540;
            Scheduler.Cycles += CPUTiming.JumpCycles(34456552, true);
            ctx.R14 = 34451221;
            Recomp.PushActiveCall(34451220);
            Funcs.FUN_020DC3E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34451220)) return;
            L0418_RESUME_R62:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34451200, 2, true);
            // FUN_020DC2E8 is called with whatever registers the previous call left; no arguments
            // are set up here.
            Scheduler.Cycles += CPUTiming.JumpCycles(34456296, true);
            ctx.R14 = 34451225;
            Recomp.PushActiveCall(34451224);
            Funcs.FUN_020DC2E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34451224)) return;
            L0418_RESUME_R98:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34451200, 1, true);
            // Pops eight words into R1-R7 and the return value, releasing the 32-byte frame.
            uint jt0547 = ctx.R13;
            uint jt0548 = jt0547;
            ctx.R1 = Memory.Read32(jt0548);
            ctx.R2 = Memory.Read32(jt0548 + 4);
            ctx.R3 = Memory.Read32(jt0548 + 8);
            ctx.R4 = Memory.Read32(jt0548 + 12);
            ctx.R5 = Memory.Read32(jt0548 + 16);
            ctx.R6 = Memory.Read32(jt0548 + 20);
            ctx.R7 = Memory.Read32(jt0548 + 24);
            uint jt0556 = Memory.Read32(jt0548 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(jt0548, 8, false);
            ctx.R13 = jt0547 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(jt0556, (jt0556 & 1) != 0);
            // A return value other than the entry LR is first checked against this routine's
            // labels 34451172 and 34451174. Other targets in 34451094..34451267 raise JumpError,
            // and anything else leaves through IndirectJump and TailJump.
            if ((jt0556 & ~1u) != jt0452) {
                switch (jt0556 & ~1u) {
                    case 34451172: goto L0418_LOAD_R32;
                    case 34451174: goto L0418_RESUME_R16;
                }
                if ((jt0556 & ~1u) - 34451094u < 174u) throw Recomp.JumpError("FUN_020DAE94", 34451224, jt0556);
                uint jt0557 = ctx.R14;
                Recomp.IndirectJump(ctx, jt0556);
                Recomp.TailJump(ctx, jt0557, jt0452);
            }
            // The Thumb bit is set from bit 0 of the popped return value, as in FUN_020DAE74.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jt0556 & 1) << 5), 0xFF);
        }
        // Entry: FUN_020DAF44 (0x020DAF44), end bound: FUN_020DAF4C (0x020DAF4C)
        public static void FUN_020DAF44(RecompContext ctx) {
            // Forwards to the fixed odd address 34456373 held in R3, and leaves R14 unchanged for
            // the target.
            Recomp.NoteEntry(34451268);
            uint jt0558 = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34451264, 2, true);
            Recomp.NoteBlock(ctx, 34451268);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34451268);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451272);
            ctx.R3 = 34456373;
            uint jt0562 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(jt0562, (jt0562 & 1) != 0);
            // Unless the target equals the entry LR, it runs through IndirectJump; a target inside
            // 34451270..34451275 raises JumpError instead.
            if ((jt0562 & ~1u) != jt0558) {
                if ((jt0562 & ~1u) - 34451270u < 6u) throw Recomp.JumpError("FUN_020DAF44", 34451270, jt0562);
                uint jt0563 = ctx.R14;
                Recomp.IndirectJump(ctx, jt0562);
                Recomp.TailJump(ctx, jt0563, jt0558);
            }
            // Here the Thumb bit comes from R14, not from the jump target in R3.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
        // Entry: FUN_020DAF4C (0x020DAF4C), end bound: FUN_020DAF58 (0x020DAF58)
        public static void FUN_020DAF4C(RecompContext ctx) {
            // Returns in R0 the byte at 36168492 + 2, which FUN_020DAE94 clears to 0; Read8 makes
            // R0 a zero-extended value from 0 to 255.
            Recomp.NoteEntry(34451276);
            uint jt0564 = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34451264, 3, true);
            Recomp.NoteBlock(ctx, 34451276);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34451276);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451284);
            ctx.R0 = 36168492;
            ctx.R0 = Memory.Read8(ctx.R0 + 2);
            uint jt0568 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(jt0568, (jt0568 & 1) != 0);
            // A return to anywhere but the entry LR goes through IndirectJump; addresses
            // 34451278..34451287 inside this routine raise JumpError.
            if ((jt0568 & ~1u) != jt0564) {
                if ((jt0568 & ~1u) - 34451278u < 10u) throw Recomp.JumpError("FUN_020DAF4C", 34451280, jt0568);
                uint jt0569 = ctx.R14;
                Recomp.IndirectJump(ctx, jt0568);
                Recomp.TailJump(ctx, jt0569, jt0564);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
        // Entry: FUN_020DAF58 (0x020DAF58), end bound: FUN_020DAF64 (0x020DAF64)
        public static void FUN_020DAF58(RecompContext ctx) {
            // Returns in R0 the byte at 36168492 itself, the other byte that FUN_020DAE94 clears
            // and that the base register addresses directly.
            Recomp.NoteEntry(34451288);
            uint jt0570 = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34451264, 3, true);
            Recomp.NoteBlock(ctx, 34451288);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34451288);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451296);
            ctx.R0 = 36168492;
            ctx.R0 = Memory.Read8(ctx.R0);
            uint jt0574 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(jt0574, (jt0574 & 1) != 0);
            if ((jt0574 & ~1u) != jt0570) {
                // A return target inside 34451290..34451299 raises JumpError rather than being
                // jumped to.
                if ((jt0574 & ~1u) - 34451290u < 10u) throw Recomp.JumpError("FUN_020DAF58", 34451292, jt0574);
                uint jt0575 = ctx.R14;
                Recomp.IndirectJump(ctx, jt0574);
                Recomp.TailJump(ctx, jt0575, jt0570);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
        // Entry: FUN_020DAF64 (0x020DAF64)
        public static void FUN_020DAF64(RecompContext ctx) {
            // Maps an index in R0 to the address 36169040 + R0 * 64 and returns it in R0. Example:
            // R0 = 3 gives 36169040 + 192 = 36169232.
            Recomp.NoteEntry(34451300);
            uint jt0576 = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34451296, 4, true);
            Recomp.NoteBlock(ctx, 34451300);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34451300);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451308);
            ctx.R1 = 36169040;
            // Shifting by 6 multiplies by 64; bits pushed past bit 31 are lost, so any R0 of
            // 0x4000000 or more wraps.
            ctx.R0 = ctx.R0 << 6;
            uint jt0582 = ctx.R1;
            uint jt0583 = ctx.R0;
            uint jt0584 = jt0582 + jt0583;
            ctx.N = (int)jt0584 < 0;
            ctx.Z = jt0584 == 0;
            // Flags are set as by ADDS on the final sum, so C is set only when the 32-bit addition
            // wraps.
            ctx.C = jt0584 < jt0582;
            ctx.V = (((jt0582 ^ jt0584) & (jt0583 ^ jt0584)) >> 31) != 0;
            ctx.R0 = jt0584;
            uint jt0585 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(jt0585, (jt0585 & 1) != 0);
            if ((jt0585 & ~1u) != jt0576) {
                // A return target inside 34451302..34451311 raises JumpError; any other target
                // that is not the entry LR leaves through IndirectJump.
                if ((jt0585 & ~1u) - 34451302u < 10u) throw Recomp.JumpError("FUN_020DAF64", 34451306, jt0585);
                uint jt0586 = ctx.R14;
                Recomp.IndirectJump(ctx, jt0585);
                Recomp.TailJump(ctx, jt0586, jt0576);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}

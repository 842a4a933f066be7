/*
 * Runs one guest routine against the register context ctx, emulated memory and the cycle counter.
 * It pushes R4 and the link register, keeps the incoming R0 in R4 and writes the word 0x20FC414 at
 * that address. It then makes seven calls in a fixed order, six direct and one through a function
 * pointer, taking arguments from R4 and from the words at R4+4 and R4+36, and sets R0 to R4 before
 * popping the frame. A pending resume jumps to the label after the matching call site, and every
 * block charges its fetch, load and jump cycles to Scheduler.Cycles.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0203B938(RecompContext ctx)
        {
            Recomp.NoteEntry(0x203B938u);
            // Bit 0 is cleared so the entry return address can be compared with the popped one at
            // the end, whatever mode bit either carries.
            var __returnAddress = ctx.R14 & ~1u;
            // Each TakePendingResume is tried in order, and a match jumps past the prologue and
            // every earlier call; the epilogue still pops 8 bytes, so a resume relies on the frame
            // pushed by an earlier entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x203B946u)) goto resumeL0;
                if (Recomp.TakePendingResume(0x203B94Eu)) goto resumeL1;
                if (Recomp.TakePendingResume(0x203B95Au)) goto resumeL2;
                if (Recomp.TakePendingResume(0x203B960u)) goto resumeL3;
                if (Recomp.TakePendingResume(0x203B966u)) goto resumeL4;
                if (Recomp.TakePendingResume(0x203B96Eu)) goto resumeL5;
                if (Recomp.TakePendingResume(0x203B974u)) goto resumeL6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B920u, 4, true) + CPUTiming.FetchCycles(0x203B940u, 3, true);
            Recomp.NoteBlock(ctx, 0x203B938u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203B938u);
            var sp_01 = ctx.R13;
            var _slot_02 = sp_01 - 8u;
            // R4 goes to the lower address and the link register 4 bytes above it, the layout the
            // pop at the end reads back.
            Memory.Write32(_slot_02, ctx.R4);
            Memory.Write32(_slot_02 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_slot_02, 2, true);
            ctx.R13 = sp_01 - 8u;
            var a_03 = ctx.R0;
            var b_04 = 0u;
            // Adding zero copies R0 into R4; C and V both end up false because a + 0 never carries
            // and a ^ r is 0, while N and Z are left as they were.
            var r_05 = a_03 + b_04;
            ctx.C = r_05 < a_03;
            ctx.V = ((a_03 ^ r_05) & (b_04 ^ r_05)) >> 31 != 0;
            ctx.R4 = r_05;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B978u);
            ctx.R0 = 0x20FC414u;
            // Stores the constant at offset 0 of the address held in R4.
            Memory.Write32(ctx.R4, ctx.R0);
            var r_06 = 0u;
            ctx.N = (int)r_06 < 0;
            ctx.Z = r_06 == 0;
            ctx.R0 = r_06;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026FC8u, true);
            // The link value is the return site with bit 0 set (0x203B946 | 1 = 0x203B947), while
            // PushActiveCall and the resume check use the even address.
            ctx.R14 = 0x203B947u;
            Recomp.PushActiveCall(0x203B946u);
            Funcs.FUN_02026FC8(ctx);
            Recomp.PopActiveCall();
            // If unwinding is in progress and TryResumeAt rejects this site, the routine returns
            // at once with its frame still pushed.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B946u)) return;
            resumeL0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B940u, 4, true);
            // Three loads: p = word at R4+36, t = word at p, target = word at t+12; R0 keeps p as
            // the call's first argument.
            ctx.R0 = Loads.Word(ctx.R4 + 36u);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12u);
            var __jmp = ctx.R1;
            ctx.R14 = 0x203B94Fu;
            Scheduler.Cycles += CPUTiming.JumpCycles(__jmp, (__jmp & 1u) != 0);
            ctx.R14 = 0x203B94Fu;
            // LookupFunc turns the runtime address into a callable; unlike the direct calls, this
            // one is not wrapped in PushActiveCall and PopActiveCall.
            Recomp.LookupFunc(__jmp)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B94Eu)) return;
            resumeL1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B940u, 6, true);
            // Sets R0 = R4+40, R1 = word at R4+36 and R2 = 1 for FUN_020330B4; the move of 1
            // leaves N and Z false.
            ctx.R0 = ctx.R4;
            ctx.R1 = Loads.Word(ctx.R4 + 36u);
            var a_11 = ctx.R0;
            var b_12 = 40u;
            var r_13 = a_11 + b_12;
            ctx.C = r_13 < a_11;
            ctx.V = ((a_11 ^ r_13) & (b_12 ^ r_13)) >> 31 != 0;
            ctx.R0 = r_13;
            var r_14 = 1u;
            ctx.N = (int)r_14 < 0;
            ctx.Z = r_14 == 0;
            ctx.R2 = r_14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20330B4u, true);
            ctx.R14 = 0x203B95Bu;
            Recomp.PushActiveCall(0x203B95Au);
            Funcs.FUN_020330B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B95Au)) return;
            resumeL2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B940u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202F6B4u, true);
            ctx.R14 = 0x203B961u;
            Recomp.PushActiveCall(0x203B960u);
            Funcs.FUN_0202F6B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B960u)) return;
            resumeL3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B960u, 3, true);
            var r_18 = 1u;
            ctx.N = (int)r_18 < 0;
            ctx.Z = r_18 == 0;
            ctx.R0 = r_18;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205E780u, true);
            ctx.R14 = 0x203B967u;
            Recomp.PushActiveCall(0x203B966u);
            Funcs.FUN_0205E780(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B966u)) return;
            resumeL4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B960u, 4, true);
            // R0 = R4 + 8 with all four flags set; for example, R4 = 0xFFFFFFF8 wraps to 0, giving
            // Z and C true.
            ctx.R0 = ctx.R4;
            var a_21 = ctx.R0;
            var b_22 = 8u;
            var r_23 = a_21 + b_22;
            ctx.N = (int)r_23 < 0;
            ctx.Z = r_23 == 0;
            ctx.C = r_23 < a_21;
            ctx.V = ((a_21 ^ r_23) & (b_22 ^ r_23)) >> 31 != 0;
            ctx.R0 = r_23;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2023118u, true);
            ctx.R14 = 0x203B96Fu;
            Recomp.PushActiveCall(0x203B96Eu);
            Funcs.FUN_02023118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B96Eu)) return;
            resumeL5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B960u, 3, true);
            var a_26 = ctx.R4;
            var b_27 = 0u;
            var r_28 = a_26 + b_27;
            ctx.N = (int)r_28 < 0;
            ctx.Z = r_28 == 0;
            ctx.C = r_28 < a_26;
            ctx.V = ((a_26 ^ r_28) & (b_27 ^ r_28)) >> 31 != 0;
            ctx.R0 = r_28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205799Cu, true);
            ctx.R14 = 0x203B975u;
            Recomp.PushActiveCall(0x203B974u);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B974u)) return;
            resumeL6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203B960u, 2, true);
            // R0 takes R4 before R4 is restored, so this R4 is the returned value.
            var a_30 = ctx.R4;
            var b_31 = 0u;
            var r_32 = a_30 + b_31;
            ctx.N = (int)r_32 < 0;
            ctx.Z = r_32 == 0;
            ctx.C = r_32 < a_30;
            ctx.V = ((a_30 ^ r_32) & (b_31 ^ r_32)) >> 31 != 0;
            ctx.R0 = r_32;
            var sp_33 = ctx.R13;
            var addr_34 = sp_33;
            ctx.R4 = Memory.Read32(addr_34);
            var value_37 = Memory.Read32(addr_34 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_34, 2, false);
            ctx.R13 = sp_33 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(value_37, (value_37 & 1u) != 0);
            if ((value_37 & ~1u) != __returnAddress)
            {
                // A return into 0x203B94E resumes at the code after the indirect call.
                if ((value_37 & ~1u) == 0x203B94Eu) goto resumeL1;
                // The unsigned subtraction wraps for lower addresses, so one compare throws for
                // any target from 0x203B93A through 0x203B97B; for example, 0x203B930 gives
                // 0xFFFFFFF6 and passes on.
                if (unchecked((value_37 & ~1u) - 0x203B93Au < 66u)) throw Recomp.JumpError("FUN_0203B938", 0x203B976u, value_37);
                var tailTarget = ctx.R14;
                Recomp.IndirectJump(ctx, value_37);
                Recomp.TailJump(ctx, tailTarget, __returnAddress);
            }
            // Sets CPSR bit 5 (the Thumb bit) from bit 0 of the popped return address and keeps every other bit.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((value_37 & 1u) << 5), 255);
        }
    }
}

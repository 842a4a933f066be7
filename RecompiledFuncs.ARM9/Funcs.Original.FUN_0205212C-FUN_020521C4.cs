/*
 * Three guest routines run against a shared RecompContext, reading and writing its registers,
 * condition flags and emulated memory while charging Scheduler.Cycles for fetches, loads, jumps
 * and store bursts. Each routine follows the same path. It first honours any pending resume point.
 * It then charges entry cycles and may run HandleEvents. Next it pushes a frame and makes its
 * guarded calls. Every path ends in a shared exit loop that pops the saved return address and
 * either returns or dispatches on it. FUN_0205212C and FUN_02052178 take the same steps, gated on
 * a global word being zero and a call result being nonzero, and differ in the third stack word
 * they pass to FUN_0206FEC0 (1 versus 0). FUN_020521C4 runs two calls to FUN_020185E8 on its
 * argument plus one, calls FUN_02052030, and may call FUN_0205221C.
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
        /// Does nothing unless the word at 34809040+56 is zero and FUN_020624A8 returns nonzero in
        /// R0. In that case it calls FUN_0203C118 and then FUN_0206FEC0 with R0 set to that result,
        /// R1 and R3 zero, R2 a 0/1 flag, and four stack words 0, 0, 1, 0.
        /// </summary>
        public static void FUN_0205212C(RecompContext ctx)
        {
            Recomp.NoteEntry(33890604);
            // Caller's return address with the Thumb bit cleared; the exit loop compares each
            // popped return address against it to decide on a plain return.
            var i_080 = ctx.R14 & ~1u;
            // Each address tested here is also the one pushed and resumed around a call, so a
            // pending resume re-enters right after that call. Only the first matching address is
            // taken.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33890620)) goto Resume_L0;
                if (Recomp.TakePendingResume(33890632)) goto Resume_L1;
                if (Recomp.TakePendingResume(33890644)) goto Resume_L2;
                if (Recomp.TakePendingResume(33890664)) goto Resume_L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33890592, 6, true);
            Recomp.NoteBlock(ctx, 33890604);
            // Events are serviced once the running cycle count reaches the scheduler's next event,
            // before any guest state is touched.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33890604);
            var frame_0E8 = ctx.R13;
            var frame_0E9 = frame_0E8 - 8;
            Memory.Write32(frame_0E9, ctx.R4);
            Memory.Write32(frame_0E9 + 4, ctx.R14);
            // Cycles are subtracted because a two-word burst store costs less than two separate
            // stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame_0E9, 2, true);
            ctx.R13 = frame_0E8 - 8;
            // Reserves four words below the saved R4/R14 pair; they are filled as stack arguments
            // for FUN_0206FEC0 and released at exit.
            ctx.R13 = ctx.R13 - 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890668);
            ctx.R1 = 34809040;
            ctx.R1 = Loads.Word(ctx.R1 + 56);
            var imm_280 = ctx.R1;
            var imm_36C = (uint)0;
            // Compare with zero: C always ends up set and V clear, so only Z decides the branch
            // below. For example, R1 = 0 gives Z set and falls through to the call.
            var tmp_060 = imm_280 - imm_36C;
            ctx.N = (int)tmp_060 < 0;
            ctx.Z = tmp_060 == 0;
            ctx.C = imm_280 >= imm_36C;
            ctx.V = (int)((imm_280 ^ imm_36C) & (imm_280 ^ tmp_060)) < 0;
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33890664, true);
                goto Resume_L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33890592, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33957032, true);
            // The return address is the call site plus one, so its set low bit marks a Thumb
            // return when it is later popped or compared.
            ctx.R14 = 33890621;
            Recomp.PushActiveCall(33890620);
            Funcs.FUN_020624A8(ctx);
            Recomp.PopActiveCall();
            // If a call is unwinding and this site cannot take the resume, the routine returns at
            // once without running its exit sequence.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890620))
                return;
            Resume_L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890592, 2, true);
            // Adding zero is a flag-setting copy: R4 keeps the call result across the next calls,
            // and a zero result jumps straight to the exit.
            var imm_378 = ctx.R0;
            var imm_37A = (uint)0;
            var tmp_062 = imm_378 + imm_37A;
            ctx.N = (int)tmp_062 < 0;
            ctx.Z = tmp_062 == 0;
            ctx.C = tmp_062 < imm_378;
            ctx.V = (int)((imm_378 ^ tmp_062) & (imm_37A ^ tmp_062)) < 0;
            ctx.R4 = tmp_062;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33890664, true);
                goto Resume_L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33890624, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890672);
            ctx.R0 = 34741492;
            ctx.R0 = Loads.Word(ctx.R0 + 36);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800472, true);
            ctx.R14 = 33890633;
            Recomp.PushActiveCall(33890632);
            Funcs.FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890632))
                return;
            Resume_L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890624, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890676);
            // R2 is set to 1 first and cleared only on the fall-through path. For example, a
            // halfword value of 1 gives 1 - 1 = 0, Z set, and R2 stays 1; a value of 2 leaves R2 =
            // 0. Only Z is updated here.
            ctx.R0 = 34590188;
            ctx.R2 = 1;
            ctx.R0 = Loads.Halfword(ctx.R0 + 2);
            var imm_37D = ctx.R0 - 1;
            ctx.Z = imm_37D == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33890644, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33890624, 1, true);
                ctx.R2 = 0;
            }
            // Besides the fall-through and the branch above, this label is also reached from the
            // exit loop when a popped return address equals 33890644, and R2 is then whatever it
            // held at that point.
            Resume_L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890624, 6, true) + CPUTiming.FetchCycles(33890656, 4, true);
            ctx.R1 = 0;
            // Stack arguments at SP, SP+4, SP+8 and SP+12 become 0, 0, 1 and 0. R1 is reused both
            // as the zero source and as the R1 argument.
            Memory.Write32(ctx.R13, ctx.R1);
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            ctx.R0 = 1;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            var imm_027 = ctx.R4;
            var imm_027_2 = (uint)0;
            var tmp_04D = imm_027 + imm_027_2;
            ctx.C = tmp_04D < imm_027;
            ctx.V = (int)((imm_027 ^ tmp_04D) & (imm_027_2 ^ tmp_04D)) < 0;
            ctx.R0 = tmp_04D;
            var imm_318 = (uint)0;
            ctx.N = (int)imm_318 < 0;
            ctx.Z = imm_318 == 0;
            ctx.R3 = imm_318;
            Memory.Write32(ctx.R13 + 12, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34012864, true);
            ctx.R14 = 33890665;
            Recomp.PushActiveCall(33890664);
            Funcs.FUN_0206FEC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890664))
                return;
            // Exit loop: each pass frees the 16-byte argument area and pops R4 and a return
            // address, then chooses where control goes from that address.
            Resume_L3:
            uint s_009;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33890656, 2, true);
                ctx.R13 = ctx.R13 + 16;
                var b_001 = ctx.R13;
                var addr_003 = b_001;
                ctx.R4 = Memory.Read32(addr_003);
                s_009 = Memory.Read32(addr_003 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_003, 2, false);
                ctx.R13 = b_001 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(s_009, (s_009 & 1) != 0);
                // A popped address matching the entry return address ends the loop as an ordinary
                // return.
                if ((s_009 & ~1u) == i_080) break;
                var tmp_063 = s_009 & ~1u;
                if (tmp_063 == 33890644) goto Resume_L2;
                // Landing on this label pops another frame, because the loop restarts at the same
                // exit sequence.
                if (tmp_063 == 33890664) continue;
                // Unsigned subtraction wraps for addresses below 33890606, so one compare covers
                // 33890606 up to 33890680, where the next routine's entry begins. A jump into that
                // span that is not a known label throws.
                if ((s_009 & ~1u) - 33890606 < 74)
                    throw Recomp.JumpError("FUN_0205212C", 33890666, s_009);
                // Any other address is run as an indirect jump, and then TailJump is given the R14
                // value read before that jump together with the entry return address.
                var target_003 = ctx.R14;
                Recomp.IndirectJump(ctx, s_009);
                Recomp.TailJump(ctx, target_003, i_080);
                break;
            }
            // Copies the low bit of the popped address into CPSR bit 5, so the Thumb state follows
            // the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (s_009 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Mirrors FUN_0205212C step for step under its own addresses and cycle charges. The only
        /// difference in guest state is that the stack word at SP+8 passed to FUN_0206FEC0 is 0
        /// here rather than 1.
        /// </summary>
        public static void FUN_02052178(RecompContext ctx)
        {
            Recomp.NoteEntry(33890680);
            var i_081 = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33890696)) goto Resume_L0;
                if (Recomp.TakePendingResume(33890708)) goto Resume_L1;
                if (Recomp.TakePendingResume(33890720)) goto Resume_L2;
                if (Recomp.TakePendingResume(33890738)) goto Resume_L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33890656, 4, true) + CPUTiming.FetchCycles(33890688, 2, true);
            Recomp.NoteBlock(ctx, 33890680);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33890680);
            var frame_0EA = ctx.R13;
            var frame_0EB = frame_0EA - 8;
            Memory.Write32(frame_0EB, ctx.R4);
            Memory.Write32(frame_0EB + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame_0EB, 2, true);
            ctx.R13 = frame_0EA - 8;
            ctx.R13 = ctx.R13 - 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890744);
            ctx.R1 = 34809040;
            ctx.R1 = Loads.Word(ctx.R1 + 56);
            var imm_280_2 = ctx.R1;
            var imm_36C_2 = (uint)0;
            var tmp_064 = imm_280_2 - imm_36C_2;
            ctx.N = (int)tmp_064 < 0;
            ctx.Z = tmp_064 == 0;
            ctx.C = imm_280_2 >= imm_36C_2;
            ctx.V = (int)((imm_280_2 ^ imm_36C_2) & (imm_280_2 ^ tmp_064)) < 0;
            // A nonzero word skips every call and goes straight to the exit loop, leaving R0 as
            // the loaded word's source register was last set by the caller.
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33890738, true);
                goto Resume_L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33890688, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33957032, true);
            ctx.R14 = 33890697;
            Recomp.PushActiveCall(33890696);
            Funcs.FUN_020624A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890696))
                return;
            Resume_L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890688, 2, true);
            var imm_378_2 = ctx.R0;
            var imm_37A_2 = (uint)0;
            var tmp_066 = imm_378_2 + imm_37A_2;
            ctx.N = (int)tmp_066 < 0;
            ctx.Z = tmp_066 == 0;
            ctx.C = tmp_066 < imm_378_2;
            ctx.V = (int)((imm_378_2 ^ tmp_066) & (imm_37A_2 ^ tmp_066)) < 0;
            ctx.R4 = tmp_066;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33890738, true);
                goto Resume_L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33890688, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890748);
            ctx.R0 = 34741492;
            ctx.R0 = Loads.Word(ctx.R0 + 36);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800472, true);
            ctx.R14 = 33890709;
            Recomp.PushActiveCall(33890708);
            Funcs.FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890708))
                return;
            Resume_L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890688, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890752);
            ctx.R0 = 34590188;
            ctx.R2 = 1;
            // As in the routine above, R2 stays 1 only when the halfword at 34590188+2 equals 1.
            ctx.R0 = Loads.Halfword(ctx.R0 + 2);
            var imm_37D_2 = ctx.R0 - 1;
            ctx.Z = imm_37D_2 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33890720, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33890688, 1, true);
                ctx.R2 = 0;
            }
            Resume_L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890720, 9, true);
            ctx.R1 = 0;
            // All four stack argument words are zero, because R1 is zero for each of these stores.
            Memory.Write32(ctx.R13, ctx.R1);
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            Memory.Write32(ctx.R13 + 8, ctx.R1);
            var imm_027_3 = ctx.R4;
            var imm_027_4 = (uint)0;
            var tmp_070 = imm_027_3 + imm_027_4;
            ctx.C = tmp_070 < imm_027_3;
            ctx.V = (int)((imm_027_3 ^ tmp_070) & (imm_027_4 ^ tmp_070)) < 0;
            ctx.R0 = tmp_070;
            var imm_318_2 = (uint)0;
            ctx.N = (int)imm_318_2 < 0;
            ctx.Z = imm_318_2 == 0;
            ctx.R3 = imm_318_2;
            Memory.Write32(ctx.R13 + 12, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34012864, true);
            ctx.R14 = 33890739;
            Recomp.PushActiveCall(33890738);
            Funcs.FUN_0206FEC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890738))
                return;
            Resume_L3:
            uint s_010;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33890720, 2, true);
                ctx.R13 = ctx.R13 + 16;
                var b_002 = ctx.R13;
                var addr_004 = b_002;
                ctx.R4 = Memory.Read32(addr_004);
                s_010 = Memory.Read32(addr_004 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_004, 2, false);
                ctx.R13 = b_002 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(s_010, (s_010 & 1) != 0);
                if ((s_010 & ~1u) == i_081) break;
                var tmp_071 = s_010 & ~1u;
                // A popped 33890720 re-enters at the argument setup above. A popped 33890738 pops
                // again.
                if (tmp_071 == 33890720) goto Resume_L2;
                if (tmp_071 == 33890738) continue;
                // The range 33890682 up to 33890756 ends where FUN_020521C4 begins.
                if ((s_010 & ~1u) - 33890682 < 74)
                    throw Recomp.JumpError("FUN_02052178", 33890740, s_010);
                var target_004 = ctx.R14;
                Recomp.IndirectJump(ctx, s_010);
                Recomp.TailJump(ctx, target_004, i_081);
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (s_010 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Takes R0 plus one into R5 and makes two calls to FUN_020185E8 on it, with R1 set to 60
        /// and then 12. When the first call leaves R1 zero, it calls FUN_02052030 with values
        /// derived from the second result. When R5 is then above 360 (signed), it also calls
        /// FUN_0205221C and returns 0; otherwise it returns R5.
        /// </summary>
        public static void FUN_020521C4(RecompContext ctx)
        {
            Recomp.NoteEntry(33890756);
            var i_082 = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33890770)) goto Resume_L0;
                if (Recomp.TakePendingResume(33890784)) goto Resume_L1;
                if (Recomp.TakePendingResume(33890806)) goto Resume_L2;
                if (Recomp.TakePendingResume(33890832)) goto Resume_L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33890752, 7, true);
            Recomp.NoteBlock(ctx, 33890756);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33890756);
            var frame_0EC = ctx.R13;
            // Pushes R1–R7 and R14 as eight words. The lowest slots double as stack-argument space
            // later on, so the R1 and R2 popped at exit are whatever was written there, not the
            // values saved on entry.
            var frame_0ED = frame_0EC - 32;
            Memory.Write32(frame_0ED, ctx.R1);
            Memory.Write32(frame_0ED + 4, ctx.R2);
            Memory.Write32(frame_0ED + 8, ctx.R3);
            Memory.Write32(frame_0ED + 12, ctx.R4);
            Memory.Write32(frame_0ED + 16, ctx.R5);
            Memory.Write32(frame_0ED + 20, ctx.R6);
            Memory.Write32(frame_0ED + 24, ctx.R7);
            Memory.Write32(frame_0ED + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame_0ED, 8, true);
            ctx.R13 = frame_0EC - 32;
            // R5 = argument + 1 is kept for the later limit test and becomes the return value
            // unless it is reset to 0. For example, an incoming R0 of 359 gives R5 = 360.
            ctx.R5 = ctx.R0;
            ctx.R5 = ctx.R5 + 1;
            var imm_0D7 = ctx.R5;
            var imm_091 = (uint)0;
            var tmp_076 = imm_0D7 + imm_091;
            ctx.C = tmp_076 < imm_0D7;
            ctx.V = (int)((imm_0D7 ^ tmp_076) & (imm_091 ^ tmp_076)) < 0;
            ctx.R0 = tmp_076;
            var imm_3C = (uint)60;
            ctx.N = (int)imm_3C < 0;
            ctx.Z = imm_3C == 0;
            ctx.R1 = imm_3C;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
            ctx.R14 = 33890771;
            Recomp.PushActiveCall(33890770);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890770))
                return;
            Resume_L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890752, 2, true);
            var imm_3C_2 = ctx.R1;
            ctx.Z = imm_3C_2 == 0;
            // A nonzero R1 after the first call skips all remaining work and exits with R0 = R5.
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33890832, true);
                goto Resume_L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33890752, 5, true);
            var imm_02B = ctx.R5;
            var imm_091_2 = (uint)0;
            var tmp_07D = imm_02B + imm_091_2;
            ctx.C = tmp_07D < imm_02B;
            ctx.V = (int)((imm_02B ^ tmp_07D) & (imm_091_2 ^ tmp_07D)) < 0;
            ctx.R0 = tmp_07D;
            ctx.R1 = 12;
            var imm_0C = (uint)12;
            ctx.N = (int)imm_0C < 0;
            ctx.Z = imm_0C == 0;
            // R4 = 12 is kept so it can be stored later as the first stack argument to
            // FUN_0205221C.
            ctx.R4 = imm_0C;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
            ctx.R14 = 33890785;
            Recomp.PushActiveCall(33890784);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890784))
                return;
            Resume_L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890784, 11, true);
            // The second call's R0 result moves to R1 and is then offset by 200 before it is
            // passed on.
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890836);
            ctx.R0 = 34598682;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890840);
            ctx.R6 = 34741492;
            // Overwrites the slot at SP, which is also the saved R1 slot, with a constant used as
            // a stack argument.
            Memory.Write32(ctx.R13, ctx.R0);
            // R6 keeps the base 34741492 for the reload at R6+44 in the later branch, which uses
            // R6 as it stands after FUN_02052030 returns.
            ctx.R0 = Loads.Word(ctx.R6 + 44);
            var imm_036 = ctx.R1;
            var imm_36E = (uint)200;
            var tmp_085 = imm_036 + imm_36E;
            ctx.C = tmp_085 < imm_036;
            ctx.V = (int)((imm_036 ^ tmp_085) & (imm_36E ^ tmp_085)) < 0;
            ctx.R1 = tmp_085;
            ctx.R2 = 176;
            ctx.R3 = 1;
            var imm_134 = (uint)176;
            ctx.N = (int)imm_134 < 0;
            ctx.Z = imm_134 == 0;
            ctx.R7 = imm_134;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890352, true);
            ctx.R14 = 33890807;
            Recomp.PushActiveCall(33890806);
            Funcs.FUN_02052030(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890806))
                return;
            Resume_L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890784, 4, true);
            ctx.R0 = 176;
            // The limit is 176 + 184 = 360. Z set or N differing from V means R5 <= 360 as signed
            // values. For example, R5 = 360 gives Z set and skips the call, while R5 = 361 goes on
            // to call FUN_0205221C.
            ctx.R0 = ctx.R0 + 184;
            var imm_091_4 = ctx.R5;
            var imm_091_5 = ctx.R0;
            var tmp_08D = imm_091_4 - imm_091_5;
            ctx.N = (int)tmp_08D < 0;
            ctx.Z = tmp_08D == 0;
            ctx.V = (int)((imm_091_4 ^ imm_091_5) & (imm_091_4 ^ tmp_08D)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33890832, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33890784, 1, true) + CPUTiming.FetchCycles(33890816, 8, true);
                // R5 is cleared first, so the routine returns 0 on this path. Stack arguments
                // become 12 and 0, R2 is taken from R7, which was set to 176 before the
                // FUN_02052030 call, and R3 is 48.
                ctx.R5 = 0;
                Memory.Write32(ctx.R13, ctx.R4);
                Memory.Write32(ctx.R13 + 4, ctx.R5);
                ctx.R0 = Loads.Word(ctx.R6 + 44);
                ctx.R1 = 200;
                var imm_136 = ctx.R7;
                var imm_136_2 = (uint)0;
                var tmp_08F = imm_136 + imm_136_2;
                ctx.C = tmp_08F < imm_136;
                ctx.V = (int)((imm_136 ^ tmp_08F) & (imm_136_2 ^ tmp_08F)) < 0;
                ctx.R2 = tmp_08F;
                var imm_3F6 = (uint)48;
                ctx.N = (int)imm_3F6 < 0;
                ctx.Z = imm_3F6 == 0;
                ctx.R3 = imm_3F6;
                Scheduler.Cycles += CPUTiming.JumpCycles(33890844, true);
                ctx.R14 = 33890833;
                Recomp.PushActiveCall(33890832);
                Funcs.FUN_0205221C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890832))
                    return;
            }
            Resume_L3:
            uint s_012;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33890816, 2, true);
                // The flag-setting copy of R5 into R0 happens before the pop, so the returned
                // value is R5 as it stood when this loop began. After a continue, it is the popped
                // R5 instead.
                var imm_240 = ctx.R5;
                var imm_240_2 = (uint)0;
                var tmp_093 = imm_240 + imm_240_2;
                ctx.N = (int)tmp_093 < 0;
                ctx.Z = tmp_093 == 0;
                ctx.C = tmp_093 < imm_240;
                ctx.V = (int)((imm_240 ^ tmp_093) & (imm_240_2 ^ tmp_093)) < 0;
                ctx.R0 = tmp_093;
                var b_004 = ctx.R13;
                var addr_005 = b_004;
                ctx.R1 = Memory.Read32(addr_005);
                ctx.R2 = Memory.Read32(addr_005 + 4);
                ctx.R3 = Memory.Read32(addr_005 + 8);
                ctx.R4 = Memory.Read32(addr_005 + 12);
                ctx.R5 = Memory.Read32(addr_005 + 16);
                ctx.R6 = Memory.Read32(addr_005 + 20);
                ctx.R7 = Memory.Read32(addr_005 + 24);
                s_012 = Memory.Read32(addr_005 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_005, 8, false);
                // Frees the full 32-byte push area. The four stack-argument words lie inside it,
                // so no separate adjustment is needed here.
                ctx.R13 = b_004 + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(s_012, (s_012 & 1) != 0);
                if ((s_012 & ~1u) == i_082) break;
                var tmp_094 = s_012 & ~1u;
                if (tmp_094 == 33890832) continue;
                // The span 33890758 up to 33890844 ends at the address charged for the jump to
                // FUN_0205221C.
                if ((s_012 & ~1u) - 33890758 < 86)
                    throw Recomp.JumpError("FUN_020521C4", 33890834, s_012);
                var target_006 = ctx.R14;
                Recomp.IndirectJump(ctx, s_012);
                Recomp.TailJump(ctx, target_006, i_082);
                break;
            }
            // As in the other routines, the Thumb bit follows the low bit of the popped return
            // address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (s_012 & 1u) << 5, 0xFF);
        }
    }
}

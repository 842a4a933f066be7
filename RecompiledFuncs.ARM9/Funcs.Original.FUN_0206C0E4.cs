/*
 * Initialises an object passed in R0 using an index passed in R1, which are kept in R5 and R4
 * across five calls. First it calls FUN_01FF98E8 on entry 28 × index of a table. Next it zeroes
 * three halfwords and runs FUN_020290C0 on offset 20. Then it makes two calls through function
 * pointers read from the structure referenced at offset 32. After storing a constant at offset 96,
 * it passes an entry from an 8-byte-per-index table to FUN_02070148 and updates a two-bit field in
 * the word that entry points to. Each call's return address doubles as a resume point.
 */
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Recomp = LibRecomp.ARM9.Recomp;
using RecompContext = LibRecomp.RecompContext;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0206C0E4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206C0E4);
            var returnAddress = ctx.R14 & ~1u;
            // The resume points match the return addresses of the five calls in order. The first
            // one taken jumps to the label just after its call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0206C0FE))
                {
                    goto L_00000000;
                }
                if (Recomp.TakePendingResume(0x0206C10C))
                {
                    goto L_00000001;
                }
                if (Recomp.TakePendingResume(0x0206C11E))
                {
                    goto L_00000002;
                }
                if (Recomp.TakePendingResume(0x0206C12C))
                {
                    goto L_00000003;
                }
                if (Recomp.TakePendingResume(0x0206C144))
                {
                    goto L_00000004;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C0E0, 13, true);
            Recomp.NoteBlock(ctx, 0x0206C0E4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206C0E4);
            }
            {
                // Saves R2 through R6 and LR. The R2 slot at the top of the stack is later reused
                // for an outgoing argument.
                var t0 = ctx.R13;
                var t1 = t0 - 24;
                Memory.Write32(t1, ctx.R2);
                Memory.Write32(t1 + 4, ctx.R3);
                Memory.Write32(t1 + 8, ctx.R4);
                Memory.Write32(t1 + 12, ctx.R5);
                Memory.Write32(t1 + 16, ctx.R6);
                Memory.Write32(t1 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 6, true);
                ctx.R13 = t0 - 24;
            }
            ctx.R4 = ctx.R1;
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C158);
            // With R2 = 28, the first argument becomes this base plus 28 × index. For example,
            // index 3 gives base + 84.
            ctx.R1 = 35250752u;
            ctx.R2 = 28u;
            ctx.R0 = ctx.R4;
            {
                var t2 = ctx.R2 * ctx.R0;
                ctx.R0 = t2;
                var t3 = ctx.R1;
                var t4 = ctx.R0;
                var t5 = t3 + t4;
                ctx.C = t5 < t3;
                ctx.V = (int)((t3 ^ t5) & (t4 ^ t5)) < 0;
                ctx.R0 = t5;
            }
            ctx.R1 = 0u;
            // The index is stored as a halfword at offset 4, so only its low 16 bits are kept.
            Memory.Write16(ctx.R5 + 4, (ushort)ctx.R4);
            {
                var t6 = 0u;
                ctx.N = (int)t6 < 0;
                ctx.Z = t6 == 0u;
                // R6 = 0 supplies the zero for the three halfword stores and for the stack
                // argument below.
                ctx.R6 = t6;
            }
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0206C0FF;
            Recomp.PushActiveCall(0x0206C0FE);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C0FE))
            {
                return;
            }
        L_00000000:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C0E0, 1, true) + CPUTiming.FetchCycles(0x0206C100, 6, true);
            ctx.R0 = ctx.R5;
            {
                var t7 = ctx.R0;
                var t8 = 20u;
                var t9 = t7 + t8;
                ctx.N = (int)t9 < 0;
                ctx.Z = t9 == 0u;
                ctx.C = t9 < t7;
                ctx.V = (int)((t7 ^ t9) & (t8 ^ t9)) < 0;
                ctx.R0 = t9;
            }
            Memory.Write16(ctx.R5 + 6, (ushort)ctx.R6);
            Memory.Write16(ctx.R5 + 8, (ushort)ctx.R6);
            Memory.Write16(ctx.R5 + 10, (ushort)ctx.R6);
            // The false flag charges the jump as entering ARM state rather than Thumb.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020290C0, false);
            ctx.R14 = 0x0206C10D;
            Recomp.PushActiveCall(0x0206C10C);
            Funcs.FUN_020290C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C10C))
            {
                return;
            }
        L_00000001:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C100, 9, true);
            ctx.R0 = ctx.R5;
            {
                var t10 = ctx.R0;
                var t11 = 32u;
                var t12 = t10 + t11;
                ctx.C = t12 < t10;
                ctx.V = (int)((t10 ^ t12) & (t11 ^ t12)) < 0;
                ctx.R0 = t12;
            }
            // Zero is stored in the stack word at SP. That word is the fifth argument slot for the
            // indirect call and is also popped into R2 at exit, so R2 comes back as 0.
            Memory.Write32(ctx.R13, ctx.R6);
            // Loads the pointer stored at offset 32 of the object, then the function address at
            // offset 48 of what it points to. That function is called with R0 = object + 32, two
            // literal-pool constants in R1 and R2, and R3 = 3.
            ctx.R6 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C15C);
            ctx.R1 = 35250728u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C160);
            ctx.R2 = 34605492u;
            ctx.R6 = Loads.Word(ctx.R6 + 48);
            {
                var t13 = 3u;
                ctx.N = (int)t13 < 0;
                ctx.Z = t13 == 0u;
                ctx.R3 = t13;
            }
            {
                var target0 = ctx.R6;
                ctx.R14 = 0x0206C11F;
                Scheduler.Cycles += CPUTiming.JumpCycles(target0, (target0 & 1) != 0);
                // LookupFunc maps the guest address to a callable, and bit 0 of the target selects
                // Thumb or ARM timing.
                Recomp.LookupFunc(target0).Invoke(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C11E))
            {
                return;
            }
        L_00000002:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C100, 1, true) + CPUTiming.FetchCycles(0x0206C120, 6, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 32;
            // The second indirect target is read from offset 36 of the same pointed-to structure
            // and is called with R0 = object + 32 and R1 = object + 20.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R5;
            ctx.R2 = Loads.Word(ctx.R2 + 36);
            {
                var t14 = ctx.R1;
                var t15 = 20u;
                var t16 = t14 + t15;
                ctx.N = (int)t16 < 0;
                ctx.Z = t16 == 0u;
                ctx.C = t16 < t14;
                ctx.V = (int)((t14 ^ t16) & (t15 ^ t16)) < 0;
                ctx.R1 = t16;
            }
            {
                var target1 = ctx.R2;
                ctx.R14 = 0x0206C12D;
                Scheduler.Cycles += CPUTiming.JumpCycles(target1, (target1 & 1) != 0);
                Recomp.LookupFunc(target1).Invoke(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C12C))
            {
                return;
            }
        L_00000003:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C120, 10, true) + CPUTiming.FetchCycles(0x0206C140, 2, true);
            ctx.R0 = 25u;
            // 25 << 14 gives 409600 (0x64000), which is stored at offset 96.
            ctx.R0 = ctx.R0 << 14;
            Memory.Write32(ctx.R5 + 96, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C164);
            ctx.R0 = 35216172u;
            ctx.R2 = 10u;
            // The table base is read from offset 48 of a literal-pool address, and entries are 8
            // bytes apart. For example, index 5 selects base + 40, which is stored at offset 16
            // and passed with R1 = 0 and R2 = 10.
            ctx.R1 = Loads.Word(ctx.R0 + 48);
            ctx.R0 = ctx.R4 << 3;
            {
                var t17 = ctx.R1;
                var t18 = ctx.R0;
                var t19 = t17 + t18;
                ctx.C = t19 < t17;
                ctx.V = (int)((t17 ^ t19) & (t18 ^ t19)) < 0;
                ctx.R0 = t19;
            }
            Memory.Write32(ctx.R5 + 16, ctx.R0);
            {
                var t20 = 0u;
                ctx.N = (int)t20 < 0;
                ctx.Z = t20 == 0u;
                ctx.R1 = t20;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02070148, true);
            ctx.R14 = 0x0206C145;
            Recomp.PushActiveCall(0x0206C144);
            Funcs.FUN_02070148(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C144))
            {
                return;
            }
        L_00000004:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206C140, 9, true);
            ctx.R2 = Loads.Word(ctx.R5 + 16);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C168);
            // The mask 0xFFFFFCFF clears bits 8 and 9, and ORing 2 << 8 sets bit 9, so the field
            // at bits 8–9 becomes 2. For example, 0x00000300 becomes 0x00000200.
            ctx.R0 = 4294966527u;
            ctx.R1 = Loads.Word(ctx.R2);
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = 2u;
            {
                var t21 = ctx.R0 << 8;
                // C takes the last bit shifted out, which is bit 24 of the original value; for 2
                // this is 0.
                ctx.C = (ctx.R0 & 0x01000000u) != 0u;
                ctx.R0 = t21;
                var t22 = ctx.R0 | ctx.R1;
                ctx.N = (int)t22 < 0;
                ctx.Z = t22 == 0u;
                ctx.R0 = t22;
            }
            Memory.Write32(ctx.R2, ctx.R0);
            uint t25;
            {
                var t23 = ctx.R13;
                var t24 = t23;
                ctx.R2 = Memory.Read32(t24);
                ctx.R3 = Memory.Read32(t24 + 4);
                ctx.R4 = Memory.Read32(t24 + 8);
                ctx.R5 = Memory.Read32(t24 + 12);
                ctx.R6 = Memory.Read32(t24 + 16);
                t25 = Memory.Read32(t24 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t24, 6, false);
                ctx.R13 = t23 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(t25, (t25 & 1) != 0);
                if ((t25 & ~1u) != returnAddress)
                {
                    // A return address equal to one of two internal resume points re-enters the
                    // body at that label instead of failing.
                    switch (t25 & ~1u)
                    {
                        case 0x0206C11E:
                            goto L_00000002;
                        case 0x0206C12C:
                            goto L_00000003;
                    }
                    // Any other address from 0x0206C0E6 to 0x0206C16B lies inside this function
                    // and raises an error.
                    if ((t25 & ~1u) - 0x0206C0E6 < 0x86)
                    {
                        throw Recomp.JumpError("FUN_0206C0E4", 0x0206C154, t25);
                    }
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, t25);
                    Recomp.TailJump(ctx, lr, returnAddress);
                }
            }
            // The Thumb bit comes from bit 0 of the popped return address, so the caller resumes
            // in its own instruction set.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((t25 & 0x1) << 5), 0xFF);
        }
    }
}

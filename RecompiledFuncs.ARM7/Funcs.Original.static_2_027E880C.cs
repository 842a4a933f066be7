using System;
namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>C# recompilation of function FUN_027E880C</summary>
        public static void static_2_027E880C(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027E880C);
            // ctx.R14 here is the value after the CALL/BL instruction at entry, which equals the return address.
            // We want to mask off any Thumb bit, and compare against id to determine if we should return.
            var r34_static_2_027E880C = ctx.R14 & 0xfffffffe;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E880C);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E880C);
            }
            // 027E880C	add sp, #0x10
            ctx.R13 = ctx.R13 + 0x10;
            // 027E880E	ldmia sp, {r3, r4, r5, r6, r7, r8, r9, r10, r11, r14}
            var r13_static_2_027E880C = ctx.R13;
            ctx.R3 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E880C);
            ctx.R4 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E880C + 0x4);
            ctx.R5 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E880C + 0x8);
            ctx.R6 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E880C + 0xC);
            ctx.R7 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E880C + 0x10);
            ctx.R8 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E880C + 0x14);
            ctx.R9 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E880C + 0x18);
            ctx.R10 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E880C + 0x1C);
            ctx.R11 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E880C + 0x20);
            ctx.R14 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E880C + 0x24);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(r13_static_2_027E880C, 10);
            ctx.R13 = r13_static_2_027E880C + 0x28;
            ctx.R13 = ctx.R13 + 0x10;
            {
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                var return_id = ctx.R14 & (~1u);
                if (return_id != r34_static_2_027E880C) {
                    // Return addresses from 0x027E880E up to 0x027E881C fall inside this body and
                    // raise a jump error; any other address is taken as an indirect jump.
                    if ((return_id - (0x027E880C + 2)) < 14) {
                        throw LibRecomp.ARM7.Recomp.JumpError("static_2_027E880C", 0x027E8818, ctx.R14);
                    }
                    var return_r14 = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, ctx.R14);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, return_r14, r34_static_2_027E880C);
                }
                // CPSR bit 5 is set from bit 0 of the return address, so a Thumb return stays in
                // Thumb state.
                ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((ctx.R14 & 1)<<5), 0xFF);
            }
            return;
        }
    }
}

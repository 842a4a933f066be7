/*
 * Fills the structure at R0 without using the stack and returns straight through LR. Offset 0 gets
 * 0x20FF904 and offset 0x20 gets R1. Offset 4 gets a word reached through two loads starting at
 * 0x2121CF4. Offsets 8, 0xC, 0x10, 0x14 and 0x1C are zeroed. FUN_0205B40C and FUN_0205B428 later
 * rewrite offset 0 with the same constant and call through the object stored at offset 4.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using ARM = NTRModern.ARM9;

#pragma warning disable 0684 // CS0684 - Suppresses warnings about delegates comparing equal (since constant funcs will be compared)
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// 0x205B3E8 - 17 instructions
        /// </summary>
        public static void FUN_0205B3E8(RecompContext ctx) {
            NoteEntry(0x205B3E8);
            var funcExitAddr = ctx.R14 & ~1u;
            ARM.Scheduler.Cycles += CPUTiming.FetchCycles(0x205B3E0, 12, true) + CPUTiming.FetchCycles(0x205B400, 2, true);
            NoteBlock(ctx, 0x205B3E8);
            if (ARM.Scheduler.Cycles >= ARM.Scheduler.NextEvent) HandleEvents(ctx, 0x205B3E8);


            ARM.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205B404);
            ctx.R2 = 0x20FF904;
            {
                uint addr_32 = ctx.R0 + 0x20;
                ARM.Memory.Write32(addr_32, ctx.R1);
                uint addr_0 = ctx.R0 + 0x0;
                ARM.Memory.Write32(addr_0, ctx.R2);
            }
            // Moving zero sets Z and clears N; R2 then serves as the zero written to the five
            // cleared fields.
            uint imm_0 = 0x0;
            ctx.N = (int)imm_0 < 0;
            ctx.Z = imm_0 == 0;
            ctx.R2 = imm_0;
            ARM.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205B408);
            ctx.R1 = 0x2121CF4;
            {
                uint addr_8 = ctx.R0 + 0x8;
                ARM.Memory.Write32(addr_8, ctx.R2);
                uint addr_28 = ctx.R0 + 0x1C;
                ARM.Memory.Write32(addr_28, ctx.R2);
                uint addr_20 = ctx.R0 + 0x14;
                ARM.Memory.Write32(addr_20, ctx.R2);
                uint addr_16 = ctx.R0 + 0x10;
                ARM.Memory.Write32(addr_16, ctx.R2);
            }
            // Reads the pointer at 0x2121CF4 + 0x70, then the word at offset 0x14 of what it
            // points to; that value goes to offset 4.
            ctx.R1 = Loads.Word(ctx.R1 + 0x70);
            ctx.R1 = Loads.Word(ctx.R1 + 0x14);
            {
                uint addr_4 = ctx.R0 + 0x4;
                ARM.Memory.Write32(addr_4, ctx.R1);
                uint addr_12 = ctx.R0 + 0xC;
                ARM.Memory.Write32(addr_12, ctx.R2);
            }

            {
                var target_17 = ctx.R14;
                ARM.Scheduler.Cycles += CPUTiming.JumpCycles(target_17, (target_17 & 0x1) != 0);
                // Only an LR equal to the entry LR returns normally; other targets from 0x205B3EA
                // up to 0x205B40C throw.
                if ((target_17 & ~1u) != funcExitAddr) {
                    // If jumping outside of the recompiled function, do a recursive recompiler invoke
                    if ((target_17 & ~1u) - 0x205B3EA < (0x205B408+4-0x205B3EA)) throw JumpError("FUN_0205B3E8", 0x205B402, target_17);
                    uint exitLR = ctx.R14;
                    IndirectJump(ctx, target_17); // jump back into original caller if it's inside this function
                    TailJump(ctx, exitLR, funcExitAddr); // exit this function once the inner jump returns
                }
            }

            // The Thumb bit of CPSR follows bit 0 of LR, the address just returned through.
            ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | (ctx.R14&1)<<5, 0xFF);
        }
    }
}

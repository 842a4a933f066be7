/*
 * Multiplies the 64-bit values R1:R0 and R2:R3 (high:low) and keeps the low 64 bits, returning
 * them in R1 (high) and R0 (low). It saves R4, R5 and R14, does one full 32×32 multiply and two
 * 32-bit multiply-adds for the cross terms, then restores the registers. Finally it returns, or
 * dispatches on the popped return address.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

#nullable disable
#pragma warning disable IDE1006, CS0164, CS1061, CS9080
namespace RecompiledFuncs.ARM9;

// CFG order: $:0;$:107
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Original name: FUN_020185C8<para/>
        /// Address range: 0x020185C8 - 0x020185F8<para/>
        /// Original address string: "020185c8"
        /// </summary>
        public static void FUN_020185C8(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(33654216u);
            uint return_thumb_state_0 = ctx.R14 & 4294967294u;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33654208u, 6, false) + CPUTiming.FetchCycles(33654240u, 2, false);
            Recomp.NoteBlock(ctx, 33654216u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33654216u);
            uint r13_6 = ctx.R13;
            uint r13_8 = r13_6 - 12u;
            Memory.Write32(r13_8, ctx.R4);
            Memory.Write32(r13_8 + 4u, ctx.R5);
            Memory.Write32(r13_8 + 8u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_8, 3, true);
            ctx.R13 = r13_6 - 12u;
            // The full 64-bit product of R0 and R2: the low word goes to R5 and the high word to
            // R4. For example, R0=0xFFFFFFFF and R2=2 give R5=0xFFFFFFFE and R4=1.
            ulong umull_rddlo_4 = (ulong)ctx.R0 * (ulong)ctx.R2;
            ctx.R5 = (uint)umull_rddlo_4;
            ctx.R4 = (uint)(umull_rddlo_4 >> 32);
            // The cross terms R0*R3 and R2*R1 only add to the upper word, each wrapping at 32
            // bits. R1*R3 is not computed, since it would fall wholly above bit 63.
            uint _tmp_mla_6 = ctx.R0 * ctx.R3 + (uint)ctx.R4;
            ctx.R4 = _tmp_mla_6;
            uint _tmp_mla_7 = ctx.R2 * ctx.R1 + ctx.R4;
            ctx.R4 = _tmp_mla_7;
            // The result is moved into R1:R0 before R4 and R5 are reloaded from the stack.
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint r13_10 = ctx.R13;
            uint r13_12;
            r13_12 = r13_10;
            ctx.R4 = Memory.Read32(r13_12);
            ctx.R5 = Memory.Read32(r13_12 + 4u);
            ctx.R14 = Memory.Read32(r13_12 + 8u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_12, 3, false);
            ctx.R13 = r13_10 + 12u;
            uint tbit_10;
            tbit_10 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tbit_10, (tbit_10 & 1u) != 0);
            // A return address other than the entry LR that falls in 0x020185CA up to, but not
            // including, 0x020185E8 throws a JumpError. Any other address is dispatched as an
            // indirect jump.
            if ((tbit_10 & 4294967294u) != return_thumb_state_0) {
                if ((tbit_10 & 4294967294u) - 33654218u < 30u) throw Recomp.JumpError("FUN_020185C8", 33654244u, tbit_10);
                uint _saved_lr_3;
                _saved_lr_3 = ctx.R14;
                Recomp.IndirectJump(ctx, tbit_10);
                Recomp.TailJump(ctx, _saved_lr_3, return_thumb_state_0);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0b11111111);
            return;
        }
    }
}

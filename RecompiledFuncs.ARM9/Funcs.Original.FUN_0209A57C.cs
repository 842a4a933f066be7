/*
 * Reads the word at R0 + 0x4C and sign-extends it to 64 bits in R1:R2. It shifts the pair left by
 * 19, adds 0x800 to the low word with carry into the high word, then shifts the pair right by 12
 * and returns the low 32 bits in R0. The shifted value's low 19 bits are zero, so the added 0x800
 * never carries and is dropped by the final shift. The result therefore equals the word shifted
 * left by 7: 3 gives 0x180, and -1 gives 0xFFFFFF80. There are no calls and no resume points.
 */
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0209A57C(RecompContext ctx) {
            Recomp.NoteEntry(0x0209A57C);
            // SP=0x027FFD28 LR=0x0209A550 NoReturn=false IsThumb=false(ARM :1) 
            uint _entryLRBit0 = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A560, 2, true) + CPUTiming.FetchCycles(0x0209A580, 13, true);
            Recomp.NoteBlock(ctx, 0x0209A57C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0209A57C);

            // :0 LDR r2, [r0, #0x4c]
            ctx.R2 = (LibRecomp.ARM9.Loads.Word(ctx.R0 + 76));
            // :1 ASR r1, r2, #0x1f
            uint _sarSrc_1 = ctx.R2;
            uint _sarBy_1 = 31u;
            uint _sarRes_1;
            {
                // An arithmetic shift by 31 gives 0xFFFFFFFF for a negative word and 0 otherwise,
                // which is the high half of the sign-extended value.
                var _n = (int)_sarSrc_1 >> (int)_sarBy_1;
                _sarRes_1 = (uint)_n;
            }
            ctx.R1 = _sarRes_1;
            // :2 LSR r0, r2, #0xd
            uint _shr_2 = ctx.R2 >> 13;
            ctx.R0 = _shr_2;
            // :3 LSL r3, r1, #0x13
            uint _shl_3 = ctx.R1 << 19;
            ctx.R3 = _shl_3;
            // :4 ORR r3, r3, r0
            uint orrOp1_4 = ctx.R3;
            uint orrOp2_4 = ctx.R0;
            // R3 becomes the high word of the value shifted left by 19: the sign bits moved up by
            // 19, joined with the top 13 bits of the word.
            ctx.R3 = (orrOp1_4 | orrOp2_4);
            // :5 MOVS r0, #2
            ctx.R0 = 2u;
            // :6 LSL r2, r2, #0x13
            uint _shl_6 = ctx.R2 << 19;
            // R2 becomes the low word of the same 64-bit shift; its bits 0 to 18 are zero.
            ctx.R2 = _shl_6;
            // :7 MOVS r1, #0
            ctx.R1 = 0u;
            // :8 LSL r0, r0, #0xa
            uint _shl_8 = ctx.R0 << 10;
            ctx.R0 = _shl_8;
            // :9 ADDS r0, r2, r0
            uint _addsOp1_9 = ctx.R2;
            uint _addsOp2_9 = ctx.R0;
            uint _adds_9 = _addsOp1_9 + _addsOp2_9;
            // The carry out of the low-word addition feeds the ADCS below; with R2's low 19 bits
            // zero it is always false.
            ctx.C = (_adds_9 < _addsOp1_9);
            ctx.R0 = _adds_9;
            // :10 ADCS r3, r1
            uint adcOp1_10 = ctx.R3;
            uint adcOp2_10 = ctx.R1;
            uint adcCin_10 = (uint)(ctx.C ? 1 : 0);
            uint adcResW_10 = adcOp1_10 + adcOp2_10 + adcCin_10;
            ctx.V = ((((adcOp1_10 ^ adcResW_10) & (adcOp2_10 ^ adcResW_10)) & 0x80000000U) != 0u);
            uint _adc_10 = adcResW_10;
            ctx.R3 = _adc_10;
            // :11 LSL r1, r3, #0x14
            uint _shl_11 = ctx.R3 << 20;
            ctx.R1 = _shl_11;
            // :12 LSR r0, r0, #0xc
            uint _shr_12 = ctx.R0 >> 12;
            // C takes bit 11, the last bit shifted out, which is the bit the added 0x800 set.
            ctx.C = (ctx.R0 & 2048u) != 0u;
            ctx.R0 = _shr_12;
            // :13 ORR r0, r1
            uint orrOp1_13 = ctx.R0;
            uint orrOp2_13 = ctx.R1;
            // Joins the low 12 bits of the high word, moved to the top, with the top 20 bits of
            // the low word, giving the 64-bit pair shifted right by 12.
            ctx.R0 = (orrOp1_13 | orrOp2_13);
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            // :14 BX lr
            uint _bx_14_pc = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_bx_14_pc, (_bx_14_pc & 1U) != 0);
            if ((_bx_14_pc & ~1U) != _entryLRBit0) {
                // True only for targets 0x0209A57E through 0x0209A599, inside this method's own
                // range; the wrap of the unsigned subtraction excludes lower addresses.
                if (((_bx_14_pc & ~1U) - 0x0209A57Eu) < 0x1Cu) throw Recomp.JumpError("FUN_0209A57C", 0x0209A598, _bx_14_pc);
                uint _tj_r14 = ctx.R14;
                Recomp.IndirectJump(ctx, _bx_14_pc);
                Recomp.TailJump(ctx, _tj_r14, _entryLRBit0);
            }
            // Bit 5 of CPSR follows bit 0 of R14, the address returned to.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1U) << 5), 0xFF);
        }
    }
}

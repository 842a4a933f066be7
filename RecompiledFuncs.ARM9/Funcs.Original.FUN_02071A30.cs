/*
 * Sets up an object passed in R0. After FUN_020701A4 runs on it, the word at offset 0 gets
 * 0x21020e4, and the fields at 0x44 and 0x46 (16 bits each) and at 0x48 and 0x4c (32 bits each)
 * are zeroed. The object pointer is returned in R0.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

/* 02071A30 */
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02071A30(RecompContext ctx) {
            NoteEntry(0x02071a30);
            uint __returnAddress_2071a30 = ctx.R14 & ~1U;
            // The only resume point is just after the call. A resume there skips the prologue and
            // the call, so the code below relies on R4 holding the object and the frame at R13
            // holding the saved R4 and return address.
            if (!HasPendingResume || !TakePendingResume(0x02071a38)) { // directed dispatch
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x02071a20, 4, true);
                NoteBlock(ctx, 0x02071a30);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x02071a30);
                uint sp = ctx.R13;
                uint sb = sp - 8;
                NTRModern.ARM9.Memory.Write32(sb, ctx.R4);
                NTRModern.ARM9.Memory.Write32(sb + 4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(sb, 2, true);
                ctx.R13 = sp - 8;
                uint a_2071a34 = ctx.R0;
                uint b_2071a34 = 0;
                uint total_2071a34 = a_2071a34 + b_2071a34;
                ctx.N = (int)total_2071a34 < 0;
                ctx.Z = total_2071a34 == 0u;
                ctx.C = total_2071a34 < a_2071a34;
                ctx.V = (int)((a_2071a34 ^ total_2071a34) & (b_2071a34 ^ total_2071a34)) < 0;
                ctx.R4 = total_2071a34;
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020701a4, true);
                ctx.R14 = 0x02071a39u;
                PushActiveCall(0x02071a38);
                Funcs.FUN_020701A4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02071a38)) return;
            }
            // The cost of the whole straight-line tail, plus one extra cycle, is charged at once
            // before any of its stores run.
            NTRModern.ARM9.Scheduler.Cycles += 1 + FetchCycles(0x02071a20, 4, true) + FetchCycles(0x02071a40, 9, true);
            // R1 = 0 is the source for every zeroing store below; the 16-bit stores write its low
            // half.
            ctx.R1 = 0u;
            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x02071a54);
            ctx.R0 = 0x21020e4u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x4c, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x44;
            // The 16-bit stores write only the halfwords at 0x44 and 0x46 and leave the
            // neighbouring bytes alone.
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x46;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x48, ctx.R1);
            uint a_2071a60 = ctx.R4;
            uint b_2071a60 = 0u;
            uint total_2071a60 = a_2071a60 + b_2071a60;
            ctx.N = (int)total_2071a60 < 0;
            ctx.Z = total_2071a60 == 0u;
            ctx.C = total_2071a60 < a_2071a60;
            ctx.V = (int)((a_2071a60 ^ total_2071a60) & (b_2071a60 ^ total_2071a60)) < 0;
            ctx.R0 = total_2071a60;
            uint addr_2071a64 = ctx.R13;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_2071a64);
            uint ___return_address = NTRModern.ARM9.Memory.Read32(addr_2071a64 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(addr_2071a64, 2, false);
            ctx.R13 = addr_2071a64 + 8;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(___return_address, (___return_address & 1u) != 0u);
            if ((___return_address & ~1U) != __returnAddress_2071a30) {
                // Addresses from 0x02071A32 to 0x02071A57 that differ from the entry return
                // address throw. Others go through IndirectJump and then TailJump.
                if ((___return_address & ~1U) - 0x02071A32U < 0x26U) throw JumpError("FUN_02071A30", 0x02071a50, ___return_address);
                uint __temp_var_1 = ctx.R14;
                IndirectJump(ctx, ___return_address);
                TailJump(ctx, __temp_var_1, __returnAddress_2071a30);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((___return_address & 1U) << 5), 0xFF);
        }
    }
}

/*
 * Sets up an object passed in R0. FUN_0207140C runs on the object, FUN_020701A4 runs on the part
 * at offset 0x48, and then the word at offset 0 is set to 0x21021ec, the word at 0x48 to
 * 0x2102240, and the word at 0x60 to the object's own address. The object pointer is kept in R4
 * across both calls and handed back in R0.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

/* 020719D8 */
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020719D8(RecompContext ctx) {
            NoteEntry(0x020719d8);
            uint __returnAddress_20719d8 = ctx.R14 & ~1U;
            if (HasPendingResume) { // directed dispatch
                // A pending resume re-enters after the first or second call. Both entry points
                // expect R4 to hold the object already and the frame at R13 to hold the saved R4
                // and return address.
                if (TakePendingResume(0x020719e0)) goto L_020719e0;
                if (TakePendingResume(0x020719e8)) goto L_020719e8;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020719c0, 4, true);
            NoteBlock(ctx, 0x020719d8);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020719d8);
            uint sp = ctx.R13;
            uint sb = sp - 8;
            NTRModern.ARM9.Memory.Write32(sb, ctx.R4);
            NTRModern.ARM9.Memory.Write32(sb + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(sb, 2, true);
            ctx.R13 = sp - 8;
            // The flag-setting copy moves the argument into R4, which serves as the base for the
            // stores after both calls.
            uint a_20719dc = ctx.R0;
            uint b_20719dc = 0;
            uint total_20719dc = a_20719dc + b_20719dc;
            ctx.N = (int)total_20719dc < 0;
            ctx.Z = total_20719dc == 0u;
            ctx.C = total_20719dc < a_20719dc;
            ctx.V = (int)((a_20719dc ^ total_20719dc) & (b_20719dc ^ total_20719dc)) < 0;
            ctx.R4 = total_20719dc;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x0207140c, true);
            ctx.R14 = 0x020719e1u;
            PushActiveCall(0x020719e0);
            Funcs.FUN_0207140C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020719e0)) return;
L_020719e0:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020719e0, 4, true);
            // R0 becomes object + 0x48; for an object at 0x02200000 that is 0x02200048.
            ctx.R0 = ctx.R4;
            uint a_20719e4 = ctx.R0;
            uint b_20719e4 = 0x48u;
            uint total_20719e4 = a_20719e4 + b_20719e4;
            ctx.N = (int)total_20719e4 < 0;
            ctx.Z = total_20719e4 == 0u;
            ctx.C = total_20719e4 < a_20719e4;
            ctx.V = (int)((a_20719e4 ^ total_20719e4) & (b_20719e4 ^ total_20719e4)) < 0;
            ctx.R0 = total_20719e4;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020701a4, true);
            ctx.R14 = 0x020719e9u;
            PushActiveCall(0x020719e8);
            Funcs.FUN_020701A4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020719e8)) return;
L_020719e8:
            NTRModern.ARM9.Scheduler.Cycles += 1 + FetchCycles(0x020719e0, 7, true);
            // Each constant is charged as a literal word read, at 0x020719f8 and 0x020719fc,
            // before it is stored.
            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x020719f8);
            ctx.R0 = 0x21021ecu;
            // These stores follow both calls, so they replace anything those calls wrote at
            // offsets 0 and 0x48. Offset 0x60 receives the object's own address.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x60, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x020719fc);
            ctx.R0 = 0x2102240u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x48, ctx.R0);
            uint a_2071a0c = ctx.R4;
            uint b_2071a0c = 0u;
            uint total_2071a0c = a_2071a0c + b_2071a0c;
            ctx.N = (int)total_2071a0c < 0;
            ctx.Z = total_2071a0c == 0u;
            ctx.C = total_2071a0c < a_2071a0c;
            ctx.V = (int)((a_2071a0c ^ total_2071a0c) & (b_2071a0c ^ total_2071a0c)) < 0;
            // R0 returns the object pointer, with N and Z set from it and C and V cleared.
            ctx.R0 = total_2071a0c;
            uint addr_2071a10 = ctx.R13;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_2071a10);
            uint ___return_address = NTRModern.ARM9.Memory.Read32(addr_2071a10 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(addr_2071a10, 2, false);
            ctx.R13 = addr_2071a10 + 8;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(___return_address, (___return_address & 1u) != 0u);
            if ((___return_address & ~1U) != __returnAddress_20719d8) {
                // No label inside this routine is a valid exit target: any popped address from
                // 0x020719DA to 0x020719FF that is not the entry return address throws.
                if ((___return_address & ~1U) - 0x020719DAU < 0x26U) throw JumpError("FUN_020719D8", 0x020719f4, ___return_address);
                uint __temp_var_1 = ctx.R14;
                IndirectJump(ctx, ___return_address);
                TailJump(ctx, __temp_var_1, __returnAddress_20719d8);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((___return_address & 1U) << 5), 0xFF);
        }
    }
}

/*
 * Mirrors a Thumb routine that takes an object pointer in R0 and returns 0 or 1 in R0. It returns
 * 1 in three cases: bit 1 of the word at R0+0x68 is set; the first byte of the 0xb0-byte table
 * record chosen by the byte at R0+0x6d is zero; or bit 23 of that record's word at offset 2 is
 * set. Otherwise it returns 0. Each block adds its fetch cycles to the shared scheduler counter
 * before its body runs. Every exit returns through R14 and copies R14's low bit into the CPSR
 * Thumb bit. The resume checks and the return dispatch let control re-enter at the three block
 * starts after the entry block.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // ds:0x020a3bc8
        public static void FUN_020A3BC8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020a3bc8);
            // This is the caller's return address with bit 0 cleared. A return that lands on it
            // ends the routine, and any other target goes through the dispatch at each exit.
            uint __retAddr = (ctx.R14 & ~(uint)1);
            // While an unwind is being resumed, control jumps straight to whichever block start
            // the pending resume names and skips the entry bookkeeping. If none of the three
            // matches, the routine starts normally.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3bd6)) goto _020a3bd6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3bec)) goto _020a3bec;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3bfc)) goto _020a3bfc;
            }
            // Cycles are charged before the block's body, so the NextEvent check below already
            // includes this block's cost.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3bc0, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020a3bc8);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020a3bc8);
            }
            // Shifting left 30 and then logically right 31 keeps only bit 1 of the word at
            // R0+0x68, so R1 is 0 or 1. For example, 0x6 gives 1 and 0x5 gives 0.
            ctx.R1 = (LibRecomp.ARM9.Loads.Word((ctx.R0 + (uint)0x68)));
            ctx.R1 <<= (int)(0x1e & 0x1f);
            ctx.R1 >>= (int)(0x1f & 0x1f);
            var __v0 = (uint)(ctx.R1);
            var __v1 = (uint)(0x1);
            // Z, C and V are rebuilt as an ARM cmp would set them, even though only Z decides the
            // branch, because the flags are CPU state.
            var __v2 = (__v0 - __v1);
            ctx.Z = (__v2 == 0);
            ctx.C = (__v0 >= __v1);
            ctx.V = ((int)((__v0 ^ __v1) & (__v0 ^ __v2)) < 0);
            // If bit 1 is set, the routine returns 1 at once without reading the table.
            if (ctx.Z) goto _020a3bd2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3bd6, true);
        _020a3bd6:// 0x020a3bd6
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3bc0, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3be0, 4, true);
            // R0 now addresses the byte at offset 0x6d, and that byte is the record index. R0 is
            // then reused to hold the 0xb0 stride.
            ctx.R0 = ctx.R0 + (uint)(0x6d);
            ctx.R1 = (NTRModern.ARM9.Memory.Read8(ctx.R0));
            ctx.R0 = (uint)(0xb0);
            ctx.R2 = (ctx.R1);
            // R2 becomes the record's byte offset. For example, index 3 gives 3 * 0xb0 = 0x210.
            var __t0 = ctx.R0 * ctx.R2;
            ctx.R2 = __t0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020a3c00);
            ctx.R0 = 0x21a5eeeu;
            // Reads the record's first byte at 0x21a5eee + R2, which is 0x21a60fe for index 3. A
            // zero byte sends the routine to the exit that returns 1.
            ctx.R0 = (NTRModern.ARM9.Memory.Read8((ctx.R0 + ctx.R2)));
            var __v3 = (uint)(ctx.R0);
            var __v4 = (uint)((uint)(0x0));
            var __v5 = (__v3 - __v4);
            ctx.Z = (__v5 == 0);
            ctx.C = (__v3 >= __v4);
            ctx.V = ((int)((__v3 ^ __v4) & (__v3 ^ __v5)) < 0);
            if (ctx.Z) goto _020a3be8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3bec, true);
        _020a3bec:// 0x020a3bec
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3be0, 6, true) + LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020a3c04);
            // Loads the word two bytes into the record, at 0x21a5ef0 + R2 (0x21a6100 for index 3).
            // It is then tested against 2 << 22 = 0x800000, that is, bit 23.
            ctx.R0 = 0x21a5ef0u;
            ctx.R1 = (LibRecomp.ARM9.Loads.Word((ctx.R0 + ctx.R2)));
            ctx.R0 = (uint)(0x2);
            var __shift0 = 0x16u & 0x1f;
            var __r0 = ctx.R0 << (int)__shift0;
            // Carry takes the last bit shifted out of R0, as an ARM lsl sets it. That is bit 10 of
            // the value 2, so carry comes out clear.
            ctx.C = ((__shift0 != 0) && (((ctx.R0 >> (int)(0x20u - __shift0)) & 1) != 0));
            ctx.R0 = __r0;
            ctx.Z = ((ctx.R0 & ctx.R1) == 0);
            // If bit 23 is set, the routine returns 1; otherwise it falls through to return 0.
            if (!ctx.Z) goto _020a3bf8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3bfc, true);
        _020a3bfc:// 0x020a3bfc
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3be0, 2, true);
            // None of the three tests hit, so the result is 0, with N and Z set as a movs would
            // set them.
            ctx.R0 = (uint)(0x0);
            {
                var __v6 = ctx.R0;
                ctx.N = ((int)(__v6) < 0);
                ctx.Z = ((__v6) == 0);
            }

            // The do/while(false) only gives the return dispatch a scope. The goto __done leaves
            // it when R14 is the caller's address.
            do
            {
                var __r1 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__r1, (__r1 & 1) != 0);
                if ((__r1 & ~(uint)1) == __retAddr) goto __done;
                // A target inside this routine re-enters at the matching block start, with R14's
                // current value.
                switch (__r1 & ~(uint)1)
                {
                    case 0x020a3bd6: goto _020a3bd6;
                    case 0x020a3bec: goto _020a3bec;
                    case 0x020a3bfc: goto _020a3bfc;
                }
                // The comparison is unsigned, so it only matches targets from 0x020a3bca through
                // 0x020a3c07. Such a target that is not a listed block start has no entry point
                // and raises a jump error that names this bx site.
                if ((__r1 & ~(uint)1) - 0x020a3bca < 0x3e)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A3BC8", 0x020a3bfe, __r1);
                }
                // Targets outside the routine go through IndirectJump. TailJump then receives the
                // saved R14 and the caller's return address.
                var __link0 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __r1);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __link0, __retAddr);
            }
            while (false);
        __done:
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        // This exit is reached when bit 1 of the word at offset 0x68 is set. It loads result 1 and
        // then runs the same R14 dispatch as the main exit, reporting its own bx site on a jump
        // error.
        _020a3bd2:// 0x020a3bd2
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3bc0, 2, true);
            ctx.R0 = (uint)(0x1);
            {
                var __v6 = ctx.R0;
                ctx.N = ((int)(__v6) < 0);
                ctx.Z = ((__v6) == 0);
            }
            var __r2 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__r2, (__r2 & 1) != 0);
            if ((__r2 & ~(uint)1) != __retAddr)
            {
                switch (__r2 & ~(uint)1)
                {
                    case 0x020a3bd6: goto _020a3bd6;
                    case 0x020a3bec: goto _020a3bec;
                    case 0x020a3bfc: goto _020a3bfc;
                }
                if ((__r2 & ~(uint)1) - 0x020a3bca < 0x3e)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A3BC8", 0x020a3bd4, __r2);
                }
                var __link0 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __r2);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __link0, __retAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        // This exit is reached when the record's first byte is zero, and it returns 1.
        _020a3be8:// 0x020a3be8
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3be0, 2, true);
            ctx.R0 = (uint)(0x1);
            {
                var __v6 = ctx.R0;
                ctx.N = ((int)(__v6) < 0);
                ctx.Z = ((__v6) == 0);
            }
            var __r3 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__r3, (__r3 & 1) != 0);
            if ((__r3 & ~(uint)1) != __retAddr)
            {
                switch (__r3 & ~(uint)1)
                {
                    case 0x020a3bd6: goto _020a3bd6;
                    case 0x020a3bec: goto _020a3bec;
                    case 0x020a3bfc: goto _020a3bfc;
                }
                if ((__r3 & ~(uint)1) - 0x020a3bca < 0x3e)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A3BC8", 0x020a3bea, __r3);
                }
                var __link0 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __r3);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __link0, __retAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        // This exit is reached when bit 23 of the record's word is set, and it returns 1.
        _020a3bf8:// 0x020a3bf8
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3be0, 2, true);
            ctx.R0 = (uint)(0x1);
            {
                var __v6 = ctx.R0;
                ctx.N = ((int)(__v6) < 0);
                ctx.Z = ((__v6) == 0);
            }
            var __r4 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__r4, (__r4 & 1) != 0);
            if ((__r4 & ~(uint)1) != __retAddr)
            {
                switch (__r4 & ~(uint)1)
                {
                    case 0x020a3bd6: goto _020a3bd6;
                    case 0x020a3bec: goto _020a3bec;
                    case 0x020a3bfc: goto _020a3bfc;
                }
                if ((__r4 & ~(uint)1) - 0x020a3bca < 0x3e)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A3BC8", 0x020a3bfa, __r4);
                }
                var __link0 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __r4);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __link0, __retAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
    }
}

/*
 * Mirrors a Thumb routine that takes an object pointer in R0 and returns 0 or 1 in R0. It returns
 * 1 when bit 1 of the word at R0+0x68 is set, or when the first byte of the 0xb0-byte table record
 * chosen by the byte at R0+0x6d is zero; otherwise it returns 0. This is FUN_020A3BC8's check
 * without its bit-23 test on the record's word, so it has one block fewer and a narrower range
 * check. Each block's cycles go to the shared scheduler counter before the block runs. Every exit
 * returns through R14 and copies R14's bit 0 into the CPSR Thumb bit.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // ds:0x020a3c08
        public static void FUN_020A3C08(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020a3c08);
            // This is the caller's return address with bit 0 cleared. Reaching it on a return ends
            // the routine.
            uint __retAddr = (ctx.R14 & ~(uint)1);
            // An unwind being resumed re-enters at one of the two block starts after the entry
            // block, skipping the entry bookkeeping.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3c16)) goto _020a3c16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3c2c)) goto _020a3c2c;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3c00, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020a3c08);
            // Once the charged cycles reach NextEvent, pending scheduler events are handled before
            // this block's body.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020a3c08);
            }
            // Only bit 1 of the word at R0+0x68 survives the two shifts. For example, 0xA gives 1
            // and 0x9 gives 0.
            ctx.R1 = (LibRecomp.ARM9.Loads.Word((ctx.R0 + (uint)0x68)));
            ctx.R1 <<= (int)(0x1e & 0x1f);
            ctx.R1 >>= (int)(0x1f & 0x1f);
            var __v0 = (uint)(ctx.R1);
            var __v1 = (uint)(0x1);
            var __v2 = (__v0 - __v1);
            ctx.Z = (__v2 == 0);
            ctx.C = (__v0 >= __v1);
            ctx.V = ((int)((__v0 ^ __v1) & (__v0 ^ __v2)) < 0);
            // If bit 1 is set, the routine returns 1 without touching the table.
            if (ctx.Z) goto _020a3c12;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3c16, true);
        _020a3c16:// 0x020a3c16
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3c00, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3c20, 4, true);
            ctx.R0 = ctx.R0 + (uint)(0x6d);
            ctx.R1 = (NTRModern.ARM9.Memory.Read8(ctx.R0));
            // The byte at R0+0x6d selects the record, and R2 = index * 0xb0. For example, index 2
            // gives 0x160.
            ctx.R0 = (uint)(0xb0);
            ctx.R2 = (ctx.R1);
            var __t0 = ctx.R0 * ctx.R2;
            ctx.R2 = __t0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020a3c30);
            ctx.R0 = 0x21a5eeeu;
            // Reads the byte at 0x21a5eee + R2, which is 0x21a604e for index 2. Zero means the
            // routine returns 1.
            ctx.R0 = (NTRModern.ARM9.Memory.Read8((ctx.R0 + ctx.R2)));
            var __v3 = (uint)(ctx.R0);
            var __v4 = (uint)((uint)(0x0));
            var __v5 = (__v3 - __v4);
            ctx.Z = (__v5 == 0);
            ctx.C = (__v3 >= __v4);
            ctx.V = ((int)((__v3 ^ __v4) & (__v3 ^ __v5)) < 0);
            if (ctx.Z) goto _020a3c28;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3c2c, true);
        _020a3c2c:// 0x020a3c2c
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3c20, 2, true);
            // Bit 1 is clear and the record's first byte is nonzero, so the result is 0.
            ctx.R0 = (uint)(0x0);
            {
                var __v6 = ctx.R0;
                ctx.N = ((int)(__v6) < 0);
                ctx.Z = ((__v6) == 0);
            }

            do
            {
                var __r2 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__r2, (__r2 & 1) != 0);
                // This is the normal return to the caller.
                if ((__r2 & ~(uint)1) == __retAddr) goto __done;
                switch (__r2 & ~(uint)1)
                {
                    case 0x020a3c16: goto _020a3c16;
                    case 0x020a3c2c: goto _020a3c2c;
                }
                // The comparison is unsigned and covers 0x020a3c0a through 0x020a3c33. A target
                // there that is not one of the two block starts has no entry point and raises a
                // jump error naming this bx site.
                if ((__r2 & ~(uint)1) - 0x020a3c0a < 0x2a)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A3C08", 0x020a3c2e, __r2);
                }
                // Targets outside the routine go through IndirectJump. TailJump then receives the
                // saved R14 and the caller's return address.
                var __link1 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __r2);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __link1, __retAddr);
            }
            while (false);
        __done:
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        // This exit is reached when bit 1 is set. It returns 1 and then runs the same R14
        // dispatch, reporting its own bx site on a jump error.
        _020a3c12:// 0x020a3c12
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3c00, 2, true);
            ctx.R0 = (uint)(0x1);
            {
                var __v6 = ctx.R0;
                ctx.N = ((int)(__v6) < 0);
                ctx.Z = ((__v6) == 0);
            }
            var __r1 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__r1, (__r1 & 1) != 0);
            if ((__r1 & ~(uint)1) != __retAddr)
            {
                switch (__r1 & ~(uint)1)
                {
                    case 0x020a3c16: goto _020a3c16;
                    case 0x020a3c2c: goto _020a3c2c;
                }
                if ((__r1 & ~(uint)1) - 0x020a3c0a < 0x2a)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A3C08", 0x020a3c14, __r1);
                }
                var __link0 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __r1);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __link0, __retAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        // This exit is reached when the record's first byte is zero, and it returns 1.
        _020a3c28:// 0x020a3c28
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3c20, 2, true);
            ctx.R0 = (uint)(0x1);
            {
                var __v6 = ctx.R0;
                ctx.N = ((int)(__v6) < 0);
                ctx.Z = ((__v6) == 0);
            }
            var __r0 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__r0, (__r0 & 1) != 0);
            if ((__r0 & ~(uint)1) != __retAddr)
            {
                switch (__r0 & ~(uint)1)
                {
                    case 0x020a3c16: goto _020a3c16;
                    case 0x020a3c2c: goto _020a3c2c;
                }
                if ((__r0 & ~(uint)1) - 0x020a3c0a < 0x2a)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A3C08", 0x020a3c2a, __r0);
                }
                var __link0 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __r0);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __link0, __retAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
    }
}
